/*
 * While enabled, registers itself with the localization manager as a parameter provider and
 * relocalizes everything on first registration; this base version returns null for every
 * parameter.
 */
using UnityEngine;
using System.Collections.Generic;

namespace I2.Loc
{
	public class RegisterGlobalParameters : MonoBehaviour, ILocalizationParamsManager
    {
		public virtual void OnEnable()
		{
			if (!LocalizationManager.ParamManagers.Contains (this))
			{
				LocalizationManager.ParamManagers.Add(this);
				LocalizationManager.LocalizeAll (true);
			}

		}

		public virtual void OnDisable()
		{
			LocalizationManager.ParamManagers.Remove(this);
		}

		public virtual string GetParameterValue (string ParamName)
		{
			return null;
		}
	}
}
