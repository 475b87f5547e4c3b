/*
 * StartDelay hides the transform's first child and starts a coroutine that shows it again after
 * delayTime seconds; the transform needs at least one child.
 */
using UnityEngine;
using System.Collections;

public class Delay : MonoBehaviour
{
    public float delayTime;
    GameObject ChildParticle;

	void Start ()
    {
	
	}

    public void StartDelay()
    {
        ChildParticle = this.transform.GetChild(0).gameObject;
        ChildParticle.SetActive(false);
        StartCoroutine(this.DelayFunc());
    }

    IEnumerator DelayFunc()
    {
        Debug.LogError("delay time : " + delayTime);
        yield return new WaitForSeconds(delayTime);
        ChildParticle.SetActive(true);
    }
}
