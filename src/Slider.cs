/*
 * Keeps a single instance that eases its X toward the last touch point, keeping the Y and Z it
 * started with.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class Slider : MonoBehaviour
{

    public static Slider sliderInstanca;
    Vector3 targetPos;

    void Awake()
    {
        if (sliderInstanca == null)
        { 
            sliderInstanca = this;
        }
        else if (sliderInstanca != this)
        {
            Destroy(this.gameObject);
        }
    }

    void Start()
    {
        targetPos = this.transform.position;
        transform.position = targetPos;
    }

    void Update()
    {
        // Time.deltaTime * 7 closes about 7/60 of the remaining gap each frame at 60 fps.
        transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * 7);
    }

    public void OnTouchStay(Vector3 point)
    {
        targetPos = new Vector3(point.x, targetPos.y, targetPos.z);
    }
}
