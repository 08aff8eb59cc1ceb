/*
 * Maps a speed in Mbps to a needle angle on a non-linear dial. It interpolates linearly between
 * nine tick values and their angles, and the angles fall as speed rises. The tick values are
 * static shared state rebuilt by UpdateGaugeScale from numbersBase, so every caller sees the same
 * scale. Also holds a helper that shrinks a value by a random amount, and one that swaps a gauge
 * object for a fresh prefab instance.
 */
using System;

using Assets.Jalvevan.Util;
using UnityEngine;

namespace Jalvevan.Util {
    public class Gauge {

        static float[] numbersBase = { 0, 2, 5, 10, 20, 50, 150, 300, 500 };
        static float[] numbers = { 0, 2, 5, 10, 20, 50, 150, 300, 500 };
        static float[] angles = { 320, 280.4f, 246.2f, 213.8f, 178.5f, 144.5f, 112.5f, 73.6f, 39.2f };

        public Gauge() {
        }

        public static float[] getNumbers() {
            return numbers;
        }

        /// <summary>
        /// Always recomputed from numbersBase, so scales do not compound: scale 2 gives 0, 4, 10 …
        /// 1000 however often it is called.
        /// </summary>
        public static void UpdateGaugeScale(int scale) {
            for (int i = 0; i < numbers.Length; i++) {
                numbers[i] = numbersBase[i] * scale;
            }
        }

        /// <summary>
        /// Trace for 7 Mbps: the first tick above 7 is 10 at i = 3, so index is 2 and last is 3.
        /// The angle is 246.2 + (7 − 5) × (213.8 − 246.2) / 5 = 233.24. For 0 Mbps the tick 2 is
        /// found first, giving index 0 and 320.
        /// </summary>
        public static float CalculateAngleFromMbps(float mbps) {
            if (mbps < 0) {
                return angles[0];
            }

            int index = 0;
            //Find Place index
            for (int i = 0; i < numbers.Length; i++) {
                // If mbps is at or above the top tick, no tick is larger and index stays 0. The
                // formula then gives a far smaller angle, e.g. 600 gives 320 − 11880, which the
                // clamp below lifts to 39.2.
                if (numbers[i] > mbps) {
                    index = Mathf.Max(0, i - 1);
                    break;
                }
            }

            // Caps last at the final of the nine entries.
            int last = Mathf.Min(8, index + 1);
            float min_val = numbers[index];
            float max_val = numbers[last];
            float min_ang = angles[index];
            float max_ang = angles[last];
            float val = mbps;
            float angle = min_ang + (val - min_val) * (max_ang - min_ang) / (max_val - min_val);

            // No angle is returned below the top tick's angle.
            angle = Mathf.Max(angle, angles[8]);
            return angle;
        }

        /// <summary>
        /// For a positive value this subtracts between 10% and 20% of it, e.g. 50 ends up between
        /// 40 and 45.
        /// </summary>
        public static float DecreaseFloat(float currentValue) {
            float r = UnityEngine.Random.Range(currentValue * 0.2f, currentValue * 0.1f);
            return currentValue - r;
        }

        /// <summary>
        /// Hides the given object and instantiates a new gauge prefab under transform's parent.
        /// Localization is applied to the copy, and it is marked as not being shown for the first
        /// time.
        /// </summary>
        public static void DisplayNewGauge(Transform transform, GameObject gameObject) {
            gameObject.SetActive(false);
            GameObject newGaugeComponent = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/GaugeComponent"));
            newGaugeComponent.transform.parent = transform.parent;
            TranslationUtil.updateLocalization(newGaugeComponent);
            GaugeComponentAnim gaugeCompAnim = newGaugeComponent.GetComponent<GaugeComponentAnim>();
            gaugeCompAnim.IsFirstTime = false;
        }
    }
}
