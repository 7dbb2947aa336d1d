/*
 * Sells anything that collides with it. It adds the item's value, scaled by StatusBar.HEBonus, to
 * GameManager.revenue, logs the amount at the top of the on-screen cash text, updates the status
 * bar score and destroys the item. A short animation and sound play on each sale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SalePoint : MonoBehaviour
{
    Animator machineAnimation;
    AudioSource machineSFX;
    /// <summary>
    /// The value of the most recent sale, kept only between computing it and displaying it.
    /// </summary>
    private float resourceValue;
// Use this for initialization
    void Start()
    {
        machineSFX = GetComponent<AudioSource>();
        machineAnimation = this.GetComponent<Animator>();
        machineAnimation.speed = 0;
    }

    /// <summary>
    /// Runs the animation for one second, then freezes it again.
    /// </summary>
    IEnumerator MachineOutputAnimation()
    {
        machineAnimation.speed = 1;
        yield return new WaitForSeconds(1.0f);
        machineAnimation.speed = 0;
    }

    void OnCollisionEnter2D(Collision2D otherCollider)
    {
        StartCoroutine("MachineOutputAnimation");
        machineSFX.Play();
        // The colliding object must carry a BaseResouceClass. A 325-value crate with a bonus of 1
        // yields 325.
        resourceValue = otherCollider.gameObject.GetComponent<BaseResouceClass>().ResourceValue * StatusBar.HEBonus;
        GameManager.revenue += resourceValue;
        // Only values above zero show "+$". Zero and negative amounts show "-$" with their
        // absolute value. Each new line is prepended, so the newest sale appears first.
        if (resourceValue > 0)
            GameObject.Find("CashUpdate").GetComponent<Text>().text = "+$" + resourceValue.ToString("F2") + "\r\n" + GameObject.Find("CashUpdate").GetComponent<Text>().text;
        else
            GameObject.Find("CashUpdate").GetComponent<Text>().text = "-$" + Mathf.Abs(resourceValue).ToString("F2") + "\r\n" + GameObject.Find("CashUpdate").GetComponent<Text>().text;
        GameObject.Find("StatusBar").GetComponent<StatusBar>().UpdateScore();
        // The item is removed last, after its value has been read.
        Destroy(otherCollider.gameObject);
    }
}
