/*
 * Microphone test: pressing the pointer on this UI element starts a recording.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class VoiceTest : MonoBehaviour,
    IPointerDownHandler, IPointerUpHandler {

	private void Start () {
	}
	
	private void Update () {
	}



    public void OnPointerDown(PointerEventData eventData) {
        // Needs a MicroPhoneClass on the same GameObject; otherwise GetComponent returns null and
        // this call throws.
        GetComponent<MicroPhoneClass>().StartRecord();
    }

    public void OnPointerUp(PointerEventData eventData) {
    }
}
