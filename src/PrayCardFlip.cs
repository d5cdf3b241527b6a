/*
 * Each LateUpdate compares the front face's z with the card's own z. When front is greater, it
 * hides nameText and uses frontLayer; otherwise it shows nameText and uses backLayer.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrayCardFlip : MonoBehaviour {
    public int frontLayer;
    public int backLayer;

    public Canvas canvas;

    public GameObject nameText;

    public Transform front;
    public Image frameUI;

    private void LateUpdate() {
        // 判断Z坐标值是否为最近
        if (front.position.z > transform.position.z) {
            nameText.SetActive(false);
            canvas.sortingOrder = frontLayer;
        } else {
            nameText.SetActive(true);
            canvas.sortingOrder = backLayer;
        }
    }
}
