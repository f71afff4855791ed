// Replacement of uno.util.Bootstrap and the office's Desktop service from the OpenOffice CLI-UNO assemblies: instead
// of starting the office program, bootstrap gives a context in this process whose Desktop makes Impress documents
// held in memory (PresentationDocument).
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.presentation;
using unoidl.com.sun.star.uno;

namespace uno.util
{
    public class Bootstrap
    {
        public static XComponentContext bootstrap()
        {
            return new ComponentContext();
        }

        /// <summary>
        /// The context is its own service manager; the Desktop is the one service it makes (null for others).
        /// </summary>
        private class ComponentContext : XComponentContext, XMultiServiceFactory
        {
            public XMultiServiceFactory getServiceManager()
            {
                return this;
            }

            public object createInstance(string aServiceSpecifier)
            {
                return aServiceSpecifier == "com.sun.star.frame.Desktop" ? new Desktop() : null;
            }
        }
    }
}

namespace unoidl.com.sun.star.frame
{
    public class Desktop : XComponentLoader
    {
        /// <summary>
        /// The document the last load made, so that a test can read the slides back.
        /// </summary>
        public static PresentationDocument LastLoaded;

        /// <summary>
        /// Only a new Impress document can be loaded; the target frame, flags and arguments change nothing here.
        /// </summary>
        public XComponent loadComponentFromURL(string URL, string TargetFrameName, int SearchFlags, PropertyValue[] Arguments)
        {
            if (URL != "private:factory/simpress")
            {
                throw new System.ArgumentException("Only new Impress documents can be loaded here: " + URL);
            }
            LastLoaded = new PresentationDocument();
            return LastLoaded;
        }
    }
}
