/*
 * Drives a first-person player: the keyboard moves it, the mouse turns the body and tilts the
 * head, E carries boxes that a ray from the head hits, and trigger contacts collect coins that
 * unlock the exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public GameObject head;
    public Text text;
    public Text infoText;
    /// <summary>
    /// Accumulated head pitch in degrees, clamped to -50..50 in Update and applied negated, so
    /// moving the mouse up tilts the head up.
    /// </summary>
    private float headAngle;
    public GameObject Exit;
    private int coins = 0;

    Rigidbody rigidbody;
    Transform box;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody = GetComponent<Rigidbody>();

        Cursor.visible = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Multiplying by Time.deltaTime makes movement independent of frame rate: full axis input
        // moves 10 units per second.
        float move = Input.GetAxis("Vertical") * Time.deltaTime * 10;
        float strafe = Input.GetAxis("Horizontal") * Time.deltaTime * 10;
        float mouseX = Input.GetAxis("Mouse X")*Time.deltaTime*250;
        float mouseY = Input.GetAxis("Mouse Y")*Time.deltaTime*250;
   
        transform.Translate(strafe, 0, move);
        transform.Rotate(0, mouseX, 0);
        // Resets pitch and roll so the body only turns left and right; looking up and down is done
        // by the head instead.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        headAngle += mouseY;
        if(headAngle > 50.0f)
        {
            headAngle = 50.0f;
        }
        if (headAngle < -50.0f)
        {
            headAngle = -50.0f;
        }
        head.transform.eulerAngles = new Vector3(-headAngle,head.transform.eulerAngles.y,head.transform.eulerAngles.z);

        // Clears horizontal velocity each frame so physics pushes do not slide the player, but
        // keeps the vertical part so gravity still applies.
        rigidbody.velocity = new Vector3(0,rigidbody.velocity.y,0);

        RaycastHit hit;
        Physics.Raycast(new Ray(head.transform.position, head.transform.forward * 5), out hit, 5);
        if(hit.collider && hit.collider.tag == "Box")
        {
            infoText.text = "[E] Взять";
            // E picks up the box the ray hits: parented to the head and kinematic until E is released.
            if (Input.GetKeyDown(KeyCode.E))
            {
                box = hit.collider.transform;
                box.SetParent(head.transform);
                box.GetComponent<Rigidbody>().isKinematic = true;
            }
        }
        else
        {
            infoText.text = "+";
        }
        // The release does not check whether the ray still hits the box, so releasing E drops the
        // last held box wherever it is.
        if(Input.GetKeyUp(KeyCode.E) && box)
        {
            box.SetParent(null);
            box.GetComponent<Rigidbody>().isKinematic = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Coin")
        {
            Debug.Log("Игрок задел з арбультр");
            Destroy(other.gameObject);
            coins += 1;
            text.text = "собрано арбузов из 40:" + coins;
        }
        if(other.gameObject.tag == "ExitDoor")
        {
            // Touching the exit door with fewer than 40 coins does nothing.
            if(coins >= 40)
            {
                Exit.SetActive(false);
            }
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Coin")
        {
            Debug.Log("Игрок вышел из арбульта");
        }
    }
}
