/*
 * Turns a player about the Y axis and spawns signal objects at bulletSpawn. Each of four buttons
 * gives its signal a different rotation value. The input names are built from the player number,
 * so player 2 reads "P2Horizontal" and "P2Signal0" to "P2Signal270". All four buttons share one
 * cooldown.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public GameObject signal;
    public Transform bulletSpawn;
    public float rotationSpeed;

    private Vector3 input;

    public int player;
    private float myTime;
    public float fireRate = 0.5f;
    private float nextFire = 0.5f;
    private GameObject newSignal;

    private string control;
    private string horizControl;

    void Start()
    {
        // These names are built once, so changing player after Start does not change which inputs
        // are read.
        control = "P" + player + "Signal";
        horizControl = "P" + player + "Horizontal";
    }

    // Update is called once per frame
    void Update()
    {
        // The axis runs from -1 to 1, so rotationSpeed is degrees per second at full tilt.
        input = new Vector3(0f, (Input.GetAxis(horizControl) * rotationSpeed * Time.deltaTime), 0f);
        transform.Rotate(input);
        myTime = myTime + Time.deltaTime;

        if (Input.GetButton(control + "0") && myTime > nextFire)
        {
            nextFire = myTime + fireRate;
            newSignal = Instantiate(signal, bulletSpawn.position, bulletSpawn.rotation);
            newSignal.GetComponent<SignalMovement>().rotation = 0;
            // nextFire ends equal to fireRate and myTime restarts at zero. For example, myTime 0.6
            // and fireRate 0.5 give 1.1, then 0.5. Later button checks fail this frame, so at most
            // one signal spawns per frame.
            nextFire = nextFire - myTime;
            myTime = 0.0F;
        }

        if (Input.GetButton(control + "90") && myTime > nextFire)
        {
            nextFire = myTime + fireRate;
            newSignal = Instantiate(signal, bulletSpawn.position, bulletSpawn.rotation);
            newSignal.GetComponent<SignalMovement>().rotation = 90;
            nextFire = nextFire - myTime;
            myTime = 0.0F;
        }

        if (Input.GetButton(control + "180") && myTime > nextFire)
        {
            nextFire = myTime + fireRate;
            newSignal = Instantiate(signal, bulletSpawn.position, bulletSpawn.rotation);
            newSignal.GetComponent<SignalMovement>().rotation = 180;
            nextFire = nextFire - myTime;
            myTime = 0.0F;
        }

        if (Input.GetButton(control + "270") && myTime > nextFire)
        {
            nextFire = myTime + fireRate;
            newSignal = Instantiate(signal, bulletSpawn.position, bulletSpawn.rotation);
            newSignal.GetComponent<SignalMovement>().rotation = 270;
            nextFire = nextFire - myTime;
            myTime = 0.0F;
        }
    }
}
