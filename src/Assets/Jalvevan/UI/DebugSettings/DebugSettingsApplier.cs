/*
 * Backs the debug settings page. When enabled, it fills the config URL, server URL and gauge scale
 * controls from PlayerPrefs. When navigation leaves that page, it saves those values and applies
 * them. It is subscribed to NavigationManager transitions between OnEnable and OnDisable. Each
 * getter prefers the on-screen value and falls back to the stored preference, returning null if
 * neither is set.
 */
using System;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan.Util;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Jalvevan.UI.DebugSettings
{
    public class DebugSettingsApplier : MonoBehaviour
    {


        public TMP_InputField ConfigUrlInput;
        public TMP_InputField ServerUrlInput;
        public Slider SliderUI;
        public TextMeshProUGUI SliderDisplayValue;

        private const string PREFS_KEY_CONFIG_URL = "configUrl";
        private const string PREFS_KEY_SERVER_URL = "serverUrl";
        private const string PREFS_KEY_GAUGE = "configGaugeScaleMultiplier";

        /// <summary>
        /// Empty stored values leave the controls' existing text as is.
        /// </summary>
        void OnEnable()
        {
            NavigationManager.AddTransitionCallback(onTransition);

            // Load cached settings into input fields
            string savedConfigUrl = PlayerPrefs.GetString(PREFS_KEY_CONFIG_URL);
            if (!string.IsNullOrEmpty(savedConfigUrl))
            {
                ConfigUrlInput.text = savedConfigUrl;
            }

            string savedServerUrl = PlayerPrefs.GetString(PREFS_KEY_SERVER_URL);
            if (!string.IsNullOrEmpty(savedServerUrl))
            {
                ServerUrlInput.text = savedServerUrl;
            }

            string savedGauge = PlayerPrefs.GetString(PREFS_KEY_GAUGE);
            if (!string.IsNullOrEmpty(savedGauge))
            {
                // The stored gauge text feeds the slider through float.Parse and is also shown
                // verbatim; float.Parse throws on text that is not a number.
                SliderUI.value = float.Parse(savedGauge);
                SliderDisplayValue.text = savedGauge;
            }

        }

        void OnDisable()
        {
            NavigationManager.RemoveTransitionCallback(onTransition);
        }

        /// <summary>
        /// Acts only when the page being left is titled DebugSettings. The URLs are saved and the
        /// apply message posted if at least one of them is non-empty; the other is passed as its
        /// getter returned it, possibly null.
        /// </summary>
        private void onTransition(string previousPage, string nextPage, object obj)
        {
            if (previousPage == "DebugSettings")
            {
                // Save to cache
                string configUrl = getConfigUrl();
                string serverUrl = getServerUrl();
                if (!string.IsNullOrEmpty(configUrl) || !string.IsNullOrEmpty(serverUrl))
                {
                    PlayerPrefs.SetString(PREFS_KEY_CONFIG_URL, configUrl);
                    PlayerPrefs.SetString(PREFS_KEY_SERVER_URL, serverUrl);
                    PlayerPrefs.Save();
                    // apply if there's any value
                    MessageKit<string, string>.post(Events.JALVEVAN_APPLY_CONFIG_URL, configUrl, serverUrl);
                }

                // Update Gauge UI
                string gaugeScale = getGaugeScale();
                if (!string.IsNullOrEmpty(gaugeScale))
                {
                    PlayerPrefs.SetString(PREFS_KEY_GAUGE, gaugeScale);
                    PlayerPrefs.Save();
                    // The label text comes from onSliderChanged as a floored whole number, e.g.
                    // slider 20.7 gives "20", which Int32.Parse accepts; Int32.Parse throws on
                    // text with a decimal point.
                    int multiplier = Int32.Parse(gaugeScale);
                    Gauge.UpdateGaugeScale(multiplier);
                }
            }
        }

        /// <summary>
        /// Prefers the slider label text, then the stored preference; returns null if both are
        /// empty.
        /// </summary>
        public string getGaugeScale()
        {
            if (!string.IsNullOrEmpty(SliderDisplayValue.text))
            {
                return SliderDisplayValue.text;
            }
            return getGaugeScaleFromPrefs();
        }

        public string getGaugeScaleFromPrefs()
        {
            string savedGauge = PlayerPrefs.GetString(PREFS_KEY_GAUGE);
            if (!string.IsNullOrEmpty(savedGauge))
            {
                return savedGauge;
            }
            return null;
        }
        /// <summary>
        /// Same fallback order as getServerUrl: input field, then stored preference, then null.
        /// </summary>
        public string getConfigUrl()
        {
            if (!string.IsNullOrEmpty(ConfigUrlInput.text))
            {
                return ConfigUrlInput.text;
            }

            string savedConfigUrl = PlayerPrefs.GetString(PREFS_KEY_CONFIG_URL);
            if (!string.IsNullOrEmpty(savedConfigUrl))
            {
                return savedConfigUrl;
            }
            return null;
        }

        public string getServerUrl()
        {
            if (!string.IsNullOrEmpty(ServerUrlInput.text))
            {
                return ServerUrlInput.text;
            }

            string savedServerUrl = PlayerPrefs.GetString(PREFS_KEY_SERVER_URL);
            if (!string.IsNullOrEmpty(savedServerUrl))
            {
                return savedServerUrl;
            }
            return null;
        }

        /// <summary>
        /// Floors before display, e.g. 3.9 shows as "3", so the saved gauge text is a whole number.
        /// </summary>
        public void onSliderChanged()
        {
            SliderDisplayValue.text = Math.Floor(SliderUI.value).ToString();
        }
    }
}
