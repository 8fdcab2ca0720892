/*
 * Writes a generated set of four corner values into text labels and, when extra number labels are
 * assigned, fills them with 1 to 4 in a reshuffled order.
 */
using UnityEngine;
using TMPro;
using System;
using System.Linq;

public class GameFiller : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI nwValue;

    [SerializeField]
    private TextMeshProUGUI neValue;

    [SerializeField]
    private TextMeshProUGUI seValue;

    [SerializeField]
    private TextMeshProUGUI swValue;

    [SerializeField]
    private TextMeshProUGUI[] numbers;
    private int[] array = new int[] { 1, 2, 3, 4 };

    public void FillTexts(ValueStruct choosenNumbers) {
        nwValue.text = choosenNumbers.nwValue.ToString();
        neValue.text = choosenNumbers.neValue.ToString();
        seValue.text = choosenNumbers.seValue.ToString();
        swValue.text = choosenNumbers.swValue.ToString();
        if (numbers.Length > 0) {
            SetNumbers();
        }
    }

    [ContextMenu("T")]
    private void SetNumbers()
    {
        // Sorts by a random key from 0 to 4 per element; array keeps its last order between calls,
        // so each shuffle starts from the previous result.
        array = array.OrderBy(x => UnityEngine.Random.Range(0, 5)).ToArray();
        for (var i = 0; i < array.Length; i++)
        {
            // One label is written per array element, so numbers needs at least four entries.
            numbers[i].text = array[i].ToString();
        }
    }
}
