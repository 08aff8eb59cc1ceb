/*
 * Each time the object is enabled, copies the values from Gauge.getNumbers into the gauge labels
 * in order; OrderedNumbers must have at least as many entries as there are values.
 */
using Jalvevan.Server.Config.Generated;
using UnityEngine;

public class GaugeNumbersUpdater : MonoBehaviour
{
    public TMPro.TextMeshPro[] OrderedNumbers;

    private void OnEnable()
    {
        float[] numbers = Jalvevan.Util.Gauge.getNumbers();
        for (int i = 0; i < numbers.Length; i++) {
            OrderedNumbers[i].text = numbers[i].ToString();
        }
    }
}
