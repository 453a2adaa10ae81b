/*
 * Runs a three-stage crossing mission: left turn first, then right, then straight ahead. Each
 * stage resets the car, points the route arrow and shows instructions. Walls block the directions
 * the player must not take, and only one central trigger is active at a time. RightCornerScr and
 * ForwardCorderPassing call the public stage methods when the player reaches their triggers.
 * Finish ends the run as completed.
 */
using UnityEngine;

public class GMCrossXScr : MonoBehaviour
{
    public GameObject GM;
    string discription;
    public GameObject Tocus;
    public GameObject CentralTrigger1;
    public GameObject CentralTrigger2;
    public GameObject CentralTrigger3;
    public GameObject WallRight;
    public GameObject WAllLeft;
    public GameObject WallForward;
    public GameObject TocusBot1;
    public GameObject TocusBot2;
    public GameObject TocusBot3;
    public GameObject TocusBot4;
    void Start()
    {
        CentralTrigger1.SetActive(true);
        CentralTrigger2.SetActive(false);
        CentralTrigger3.SetActive(false);
        TurnToTheLeft();
        // TocusBot1 is switched on by TurnToTheLeft; nothing in this class activates bots 2 to 4.
        TocusBot2.SetActive(false);
        TocusBot3.SetActive(false);
        TocusBot4.SetActive(false);
    }

    void InitialPositionofCar()
    {
        Tocus.GetComponent<SimpleCarController>().InitialPos();
        Tocus.GetComponent<SimpleCarController>().ZeroForces();
        // Rotation is set after InitialPos and ZeroForces, so the car faces along world +z with no
        // tilt.
        Tocus.transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    void TurnToTheLeft()
    {
        TocusBot1.SetActive(true);
        WallRight.SetActive(true);
        WAllLeft.SetActive(false);
        WallForward.SetActive(true);
        Tocus.GetComponent<RouteScript>().ArrowToLeft();
        InitialPositionofCar();
        // InfoMassage sets Time.timeScale to 0, so the reset car stays still until time is
        // restarted.
        GM.GetComponent<GameManagerScript>().InfoMassage("You should turn to the LEFT and keep other traffic rules" , "Ok");
    }
    public void TurnToTheRight()
    {
        TocusBot1.SetActive(false);
        CentralTrigger1.SetActive(false);
        CentralTrigger2.SetActive(true);
        Tocus.GetComponent<RouteScript>().ArrowToRight();
        GM.GetComponent<GameManagerScript>().InfoMassage(discription, "Ok");
        // Both InfoMassage calls write the same text fields, so only this second message is left
        // showing.
        GM.GetComponent<GameManagerScript>().InfoMassage("You should turn to the RIGHT and keep other traffic rules", "Ok");
        InitialPositionofCar();
        WallRight.SetActive(false);
        WAllLeft.SetActive(true);
        WallForward.SetActive(true);
    }

    public void MoveForward()
    {
        InitialPositionofCar();
        CentralTrigger2.SetActive(false);
        CentralTrigger3.SetActive(true);
        GM.GetComponent<GameManagerScript>().InfoMassage("You should move FORWARD and keep other traffic rules", "Ok");
        Tocus.GetComponent<RouteScript>().ArrowToForward();
        WallRight.SetActive(true);
        WAllLeft.SetActive(true);
        WallForward.SetActive(false);
    }

    public void Finish()
    {
        GM.GetComponent<GameManagerScript>().EndGame("Mission Completed!");
        GM.GetComponent<GameManagerScript>().End = true;
    }

    void Update()
    {
        
    }
}
