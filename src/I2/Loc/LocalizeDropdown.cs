/*
 * Fills a UI Dropdown's option list with the translations of the terms in _Terms, in list order.
 * It rebuilds the list on start, on each enable and whenever the localization manager raises its
 * localize event, and it unsubscribes on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace I2.Loc
{
    [AddComponentMenu("I2/Localization/Localize Dropdown")]
    public class LocalizeDropdown : MonoBehaviour
    {
        public void Start()
        {
            LocalizationManager.OnLocalizeEvent += OnLocalize;
            OnLocalize();
        }

        public void OnDestroy()
        {
            LocalizationManager.OnLocalizeEvent -= OnLocalize;        
        }

        void OnEnable()
        {
            OnLocalize();
        }

        /// <summary>
        /// Skips work while the component or its object is inactive, or before any language is set.
        /// Because OnEnable calls this again, a list skipped while inactive is rebuilt on
        /// activation.
        /// </summary>
        public void OnLocalize()
        {
            if (!enabled || gameObject == null || !gameObject.activeInHierarchy)
                return;

            if (string.IsNullOrEmpty(LocalizationManager.CurrentLanguage))
                return;

            UpdateLocalization();
        }


        public void UpdateLocalization()
        {
            var dropdown = GetComponent<Dropdown>();
            if (dropdown == null) return;

            dropdown.options.Clear();
            foreach (var term in _Terms)
            {
                string translation = LocalizationManager.GetTermTranslation(term);
                dropdown.options.Add(new Dropdown.OptionData(translation));
            }
                
            dropdown.RefreshShownValue();
        }

        public List<string> _Terms = new List<string>();
    }
}
