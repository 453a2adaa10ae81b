using UnityEngine;

/// <summary>
/// Runs the overtake mission. The car must exceed 50 km/h, slow below 10 m/s outside BigTrigger1,
/// and is then teleported for the reverse part.
/// </summary>
public class InfoMessage03 : MonoBehaviour
{
    public GameObject GameManager;
    public GameObject BigTrigger1;
    GameManagerScript GMS;
    BigTrigger1Script BTS1;
    public GameObject CheckFOROFFLightsCube;
    public GameObject Tocus;
    public GameObject TocusTrigger;
    TocusTiggerScript TTS;
    public GameObject Sign;
    bool part1;
    bool part0;
    /// <summary>
    /// Components are cached here, so the referenced objects must exist at Start.
    /// </summary>
    void Start()
    {
        Sign.SetActive(false);
        TTS = TocusTrigger.GetComponent<TocusTiggerScript>();
        GMS = GameManager.GetComponent<GameManagerScript>();
        BTS1 = BigTrigger1.GetComponent<BigTrigger1Script>();
        CheckFOROFFLightsCube.SetActive(false);
    }

    /// <summary>
    /// Next is set before EndGame chooses the button state, so the next-mission button is shown.
    /// </summary>
    public void FinishMethod()
    {
        GameManager.GetComponent<GameManagerScript>().Next = true;
        GameManager.GetComponent<GameManagerScript>().EndGame("Mission completed!");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag=="Player")
        {
            GMS.InfoMassage("In this mission you have to accelerate car to 50 km / h, cross continuous line and then go back to extreme line Friction is lower too" , "I got it!") ;
        }
    }

    void Update()
    {
        // The Rigidbody speed in m/s is converted to km/h, the unit that the mission's message asks in.
        if (Tocus.GetComponent<Rigidbody>().velocity.magnitude * 3.6f > 50)
        {
            part1 = true;
        }
        if (part1)
        {
            // The End check keeps a finished mission from teleporting. Clearing part1 makes the
            // teleport happen only once per pass over 50.
            if (Tocus.GetComponent<Rigidbody>().velocity.magnitude < 10 && !BTS1.IN1 && !GameManager.GetComponent<GameManagerScript>().End)
            {
                part1 = false;
                GameManager.GetComponent<GameManagerScript>().InfoMassage("Allright, now reverse movement , you have to move by extreme side of road untill you will see sings", "Ok");
                Tocus.transform.position = new Vector3 (3770, 0 , -14);
                Tocus.transform.rotation = Quaternion.Euler(0, 90, 0);
                // Forces are zeroed after the move, so the car starts the reverse part standing.
                Tocus.GetComponent<SimpleCarController>().ZeroForces();
            }
        }
        // Runs every frame, independent of part1.
        ReverseRoadCrossing();
    }

    /// <summary>
    /// Shows the sign turned to 90 degrees about x.
    /// </summary>
    public void RotateSignn90()
    {
        Sign.SetActive(true);
        Sign.transform.rotation = Quaternion.Euler(90, 0, 90);
    }

    /// <summary>
    /// The 135 degree x rotation matches the arrow set by ArrowOn135.
    /// </summary>
    public void RotateSignn45()
    {
        Sign.SetActive(true);
        Sign.transform.rotation = Quaternion.Euler(135, 0, 90);
    }

    /// <summary>
    /// Ends the mission while the car trigger reports both Opposite and Central, and repeats every
    /// frame while true.
    /// </summary>
    void ReverseRoadCrossing()
    {
        if (TTS.Opposite && TTS.Central)
        {
            GMS.EndGame("Do not go on opposite direction road");
        }
    }
}
