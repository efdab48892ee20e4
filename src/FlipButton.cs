/*
 * Resets vehicles upright when this GUI texture is touched. A touch beginning over it zeroes
 * CarMain.m_Car's motion, clears its x and z rotation, lifts it 1.6 units and shows FlipNot. A
 * touch ending over it restores FlipTexture and resets BusMain.m_Car the same way.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public class FlipButton : MonoBehaviour
{
    [NonSerialized]
    private int touchCount;
    public Texture2D FlipTexture;
    public Texture2D FlipNot;
    [NonSerialized]
    private CarControl m_Car;

    public virtual void Update()
    {
        // Every active touch is checked each frame, so two fingers can trigger two resets in one
        // frame.
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
            {
                CarMain.m_Car.rigidbody.velocity = Vector3.zero;
                CarMain.m_Car.rigidbody.angularVelocity = Vector3.zero;
                Vector3 carAngles = CarMain.m_Car.transform.localEulerAngles;
                // Keeping only the y angle preserves heading, e.g. (170, 45, 90) becomes (0, 45,
                // 0).
                carAngles.x = 0f;
                carAngles.z = 0f;
                CarMain.m_Car.transform.localEulerAngles = carAngles;
                CarMain.m_Car.transform.position += new Vector3(0.0f, 1.6f, 0.0f);
                ++touchCount;
                guiTexture.texture = FlipNot;
            }
            // A touch released off the button leaves FlipNot showing.
            if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
            {
                guiTexture.texture = FlipTexture;
                BusMain.m_Car.rigidbody.velocity = Vector3.zero;
                BusMain.m_Car.rigidbody.angularVelocity = Vector3.zero;
                Vector3 busAngles = BusMain.m_Car.transform.localEulerAngles;
                busAngles.x = 0f;
                busAngles.z = 0f;
                BusMain.m_Car.transform.localEulerAngles = busAngles;
                BusMain.m_Car.transform.position += new Vector3(0.0f, 1.6f, 0.0f);
            }
        }
    }
}
