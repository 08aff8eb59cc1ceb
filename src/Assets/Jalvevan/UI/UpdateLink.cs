/*
 * Keeps its GameObject active when Unity wakes the component.
 */
using UnityEngine;

namespace Assets.Jalvevan.UI
{
    public class UpdateLink : MonoBehaviour
    {
        public UpdateLink()
        {
        }

        void Awake()
        {
            gameObject.SetActive(true);
        }
    }
}
