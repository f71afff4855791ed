/*
 * Saves a settings panel's control values as name/value pairs and restores them by the same names.
 * Both directions walk the control tree recursively from the panel's direct children and handle
 * only leaf controls of a few known kinds. A font control counts as a leaf even though it has
 * children, and it is stored as two entries. Loading expects an entry for every matched control,
 * because any missing key makes the dictionary indexer throw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DalsaRio.EntityObjects;
using DalsaRio.Utils;

namespace DalsaRio.Controls
{
    public class PWSettingsPanel : UserControl
    {
        /// <summary>
        /// Appends to the caller's list and never clears it, so calling twice duplicates entries.
        /// Always returns true.
        /// </summary>
        public bool saveSettingsToList(List<PWSettingEO> settings)
        {
            foreach (Control c in Controls)
                saveSettingsToList(settings, c);

            return true;
        }

        private static bool saveSettingsToList(List<PWSettingEO> settings, Control c)
        {
            // Font controls are excluded from the descent so their inner parts are not saved as
            // separate settings.
            if (c.HasChildren && !(c.GetType() == typeof(FontSettingsControl)))
            {
                foreach (Control c2 in c.Controls)
                    saveSettingsToList(settings, c2);
            } else {
                PWSettingEO setting = null;

                if (c.GetType() == typeof(FontSettingsControl))
                {
                    FontSettingsControl fsc = (FontSettingsControl)c;
                    // The font and its color are stored under two keys, e.g. a control named
                    // titleFont gives "titleFont" and "titleFontColor".
                    String value = FontUtils.convertFontToString(fsc.getFont());

                    setting = new PWSettingEO(fsc.Name, value);
                    settings.Add(setting);

                    // The color is stored as the decimal string of its signed ARGB integer, so
                    // opaque red becomes "-65536".
                    String colorValue = fsc.getFontColor().ToArgb().ToString();

                    setting = new PWSettingEO(fsc.Name + "Color", colorValue);
                    settings.Add(setting);
                }
                else if (c.GetType().ToString().Contains("KryptonTextBox"))
                {
                    TextBox tb = (TextBox)c;
                    setting = new PWSettingEO(((KryptonTextBox)tb.Parent).Name, c.Text);
                    settings.Add(setting);
                }
                else if (c.GetType().ToString().Contains("KryptonListBox"))
                {
                    ListBox lb = (ListBox)c;

                    setting = new PWSettingEO(((KryptonListBox)lb.Parent).Name, c.Text);
                    settings.Add(setting);
                }
                else if (c.GetType().ToString().Contains("KryptonComboBox"))
                {
                    ComboBox cb = (ComboBox)c;
                    // The inner ComboBox sits two levels below its KryptonComboBox, so the key is
                    // taken from the grandparent.
                    KryptonComboBox kcb = (KryptonComboBox)cb.Parent.Parent;

                    setting = new PWSettingEO(kcb.Name, c.Text);
                    settings.Add(setting);
                }
                else if (c.GetType() == typeof(KryptonCheckBox))
                {
                    KryptonCheckBox kcb = (KryptonCheckBox)c;

                    // Bool.ToString yields "True" or "False", which Convert.ToBoolean accepts when
                    // loading.
                    setting = new PWSettingEO(kcb.Name, kcb.Checked.ToString());
                    settings.Add(setting);
                }
                else if (c.GetType() == typeof(KryptonRadioButton))
                {
                    KryptonRadioButton krb = (KryptonRadioButton)c;

                    setting = new PWSettingEO(krb.Name, krb.Checked.ToString());
                    settings.Add(setting);
                }
            }

            return true;
        }

        /// <summary>
        /// Reverses saveSettingsToList, so the map must be keyed by the same control names,
        /// including the "Color" suffix for font controls.
        /// </summary>
        public bool loadSettingsFromMap(Dictionary<String, PWSettingEO> settingsMap)
        {
            foreach (Control c in Controls)
                loadSettingsFromMap(settingsMap, c);

            return true;
        }

        private static bool loadSettingsFromMap(Dictionary<String, PWSettingEO> settingsMap, Control c)
        {
            if (c.HasChildren && !(c.GetType() == typeof(FontSettingsControl)))
            {
                foreach (Control c2 in c.Controls)
                    loadSettingsFromMap(settingsMap, c2);
            }
            else if (c.GetType() == typeof(FontSettingsControl))
            {
                FontSettingsControl fsc = (FontSettingsControl)c;

                Font fnt = FontUtils.convertStringToFont(settingsMap[fsc.Name].Value);
                fsc.setFont(fnt);

                // Convert.ToInt32 parses the signed ARGB string written on save, and FromArgb
                // restores alpha as well.
                Color col = Color.FromArgb(Convert.ToInt32(settingsMap[fsc.Name + "Color"].Value));
                fsc.setFontColor(col);
            }
            else if (c.GetType().ToString().Contains("KryptonTextBox"))
            {
                TextBox tb = (TextBox)c;
                String value = settingsMap[((KryptonTextBox)tb.Parent).Name].Value;

                c.Text = value;
            }
            else if (c.GetType().ToString().Contains("KryptonListBox"))
            {
                ListBox lb = (ListBox)c;
                String value = settingsMap[((KryptonListBox)lb.Parent).Name].Value;

                c.Text = value;
            }
            else if (c.GetType().ToString().Contains("KryptonComboBox"))
            {
                ComboBox cb = (ComboBox)c;
                KryptonComboBox kcb = (KryptonComboBox)cb.Parent.Parent;

                String value = settingsMap[kcb.Name].Value;
                // The text is set on the outer KryptonComboBox, while saving reads it from the
                // inner ComboBox.
                kcb.Text = value;
            }
            else if (c.GetType() == typeof(KryptonCheckBox))
            {
                KryptonCheckBox kcb = (KryptonCheckBox)c;

                Boolean value = Convert.ToBoolean(settingsMap[kcb.Name].Value);
                kcb.Checked = value;
            }
            else if (c.GetType() == typeof(KryptonRadioButton))
            {
                KryptonRadioButton krb = (KryptonRadioButton)c;

                Boolean value = Convert.ToBoolean(settingsMap[krb.Name].Value);
                krb.Checked = value;
            }

            return true;
        }
    }
}
