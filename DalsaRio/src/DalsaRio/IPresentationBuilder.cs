using System;
using System.Collections.Generic;
using DalsaRio.DataBeans;
using DalsaRio.EntityObjects;

namespace DalsaRio
{
    /// <summary>
    /// Turns the items of a collection into a slide show in one presentation program.
    /// </summary>
    interface IPresentationBuilder
    {
        bool createSlides(List<PWListData> presentationItems, Dictionary<String, PWSettingEO> settingsMap, IPWForm pwForm);
    }
}
