/*
 * Runs the game's three screens in order in one process. Each Screen call clears the stub engine's
 * scene, then Engine.Load builds each scripted object, fills its inspector fields in a callback
 * and activates it so that Awake and OnEnable run. Engine.Frame then gives Start and Update, and
 * the code stands in for the player by calling button methods, moving wheels onto colliders and
 * sending OnMouseDown, OnCollisionEnter and OnTriggerEnter itself. GameConstants.SelectedVehicle
 * carries the choice from the selection screen into gameplay, and Say prints what each step
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part: lays out the game's three screens in code, as the engine would load them from its scenes,
/// setting the fields that the inspector would set, then plays them through with frames and messages.
/// </summary>
static class Program
{
    static void Say(string text)
    {
        Console.WriteLine("  -> " + text);
    }

    /// <summary>
    /// Clears the scene list and pending coroutines, so objects of the previous screen get no more
    /// frames and stay reachable only through locals.
    /// </summary>
    static void Screen(string title)
    {
        Console.WriteLine();
        Console.WriteLine("=== " + title);
        Engine.NewScene();
    }

    static string Shown(IEnumerable<Component> items)
    {
        // Lists each item's object name with on or off from its own activeSelf, in the given
        // order, e.g. "LeftArrow off, RightArrow on".
        return string.Join(", ", items.Select(c => c.name + (c.gameObject.activeSelf ? " on" : " off")));
    }

    static void Main()
    {
        Screen("Main menu (level 0)");
        Engine.Load<MMAds>("MainMenuAds");
        UIHelper ui = Engine.Load<UIHelper>("UIHelper");
        // A frame after loading, so the menu scripts get their Start before the buttons are
        // pressed.
        Engine.Frame(0.25f);
        ui.RateUs();
        // LoadLevel only records and logs the index; the next Screen call lays level 1 out by
        // hand.
        ui.loadLevel(1);

        Screen("Vehicle selection (level 1)");
        Engine.Load<SelectionAds>("SelectionAds");
        Engine.Load<VSAds>("VSAds");
        SmoothFollow follow = Engine.Load<SmoothFollow>("SelectionCamera");
        // Built with new GameObject rather than Load, so the arrows are plain active objects whose
        // activeSelf Shown reports.
        Transform[] arrows = { new GameObject("LeftArrow").transform, new GameObject("RightArrow").transform };
        VehicleSelection selection = Engine.Load<VehicleSelection>("VehicleSelection", s =>
        {
            s.ac = follow;
            s.leftButton = arrows[0].gameObject;
            s.rightButton = arrows[1].gameObject;
            s.vehcileLocationTransforms = Enumerable.Range(0, 3).Select(i => new GameObject("VehicleSpot" + i).transform).ToArray();
        });
        Engine.Frame(0.25f);
        // Reads SelectedVehicle and the camera target at each call, so each report shows the state
        // after the last button.
        Action report = () => Say("vehicle " + GameConstants.SelectedVehicle + ", camera on " + follow.target.name + ", " + Shown(arrows));
        report();
        selection.RightButton();
        report();
        selection.RightButton();
        report();
        selection.LeftButton();
        report();
        selection.BackButton();
        // A fresh UIHelper stands for the play button; its loadLevel(2) is again only recorded
        // before gameplay is laid out below.
        Engine.Load<UIHelper>("PlayButton").loadLevel(2);

        Screen("Gameplay (level 2) with vehicle " + GameConstants.SelectedVehicle);
        Engine.Load<GPAds>("GameplayAds");
        // Loaded inactive so its Awake, which reads vehicles, waits until the vehicles are
        // assigned and the object is activated further down.
        VehicalManager manager = Engine.Load<VehicalManager>("VehicalManager", active: false);
        DialogButton next = Engine.Load<DialogButton>("NextButton"), successBack = Engine.Load<DialogButton>("SuccessBackButton");
        DialogButton restart = Engine.Load<DialogButton>("RestartButton"), failBack = Engine.Load<DialogButton>("FailBackButton");
        // Both result screens start inactive, so turning one on runs its OnEnable; the success
        // screen's object is what each WheelHitCheck gets as objectToEnale.
        successScript success = Engine.Load<successScript>("SuccessScreen", s => { s.next = next; s.back = successBack; s.vmgr = manager; }, false);
        failScript fail = Engine.Load<failScript>("FailScreen", s => { s.restart = restart; s.back = failBack; s.vmgr = manager; }, false);
        GameObject timeBar = new GameObject("TimeBar");
        BoxCollider road = new GameObject("Road").AddComponent<BoxCollider>();
        GameObject spotObject = new GameObject("ParkingSpot");
        spotObject.tag = "ParkingSpot";
        BoxCollider spot = spotObject.AddComponent<BoxCollider>();
        // Set inside the vehicle loop to the selected car's four wheels, which the parking steps
        // later move onto the spot.
        WheelCollider[] wheels = null;
        manager.vehicles = Enumerable.Range(0, 3).Select(i =>
        {
            GameObject car = new GameObject("Vehicle" + i);
            // Inactive before any script is added, so AddComponent sends no Awake or OnEnable;
            // VehicalManager.Awake turns the chosen car on.
            car.SetActive(false);
            car.tag = "Player";
            car.AddComponent<BoxCollider>();
            car.AddComponent<RCCCarControllerV2>();
            car.AddComponent<VehicleInputManager>();
            car.AddComponent<SteerSliderHandler>();
            WheelHitCheck check = car.AddComponent<WheelHitCheck>();
            check.tagForHit = "ParkingSpot";
            check.parkingTime = 1;
            check.timeBar = timeBar;
            check.objectToEnale = success.gameObject;
            WheelCollider[] carWheels = Enumerable.Range(0, 4).Select(w => new GameObject("Wheel" + i + w).AddComponent<WheelCollider>()).ToArray();
            foreach (WheelCollider wheel in carWheels)
            {
                // Parented so the wheels are among the car's children for GetComponentsInChildren.
                wheel.transform.SetParent(car.transform);
                // Every wheel starts grounded on the road, whose tag is Untagged, not ParkingSpot.
                wheel.ground = road;
            }
            if (i == GameConstants.SelectedVehicle)
                wheels = carWheels;
            return car.AddComponent<Vehicle>();
        }).ToArray();
        // Activation runs VehicalManager.Awake now that vehicles holds all three cars: it turns on
        // only the one at SelectedVehicle, e.g. index 1 leaves Vehicle0 and Vehicle2 off.
        manager.gameObject.SetActive(true);
        Vehicle vehicle = manager.vehicles[GameConstants.SelectedVehicle];
        Say(Shown(manager.vehicles));
        // One rig per car, each tied to its vehicle and given three cameras; every rig is loaded
        // active, though only the selected car is.
        CameraViews[] rigs = manager.vehicles.Select(v => Engine.Load<CameraViews>("CameraRig" + v.name, c =>
        {
            c.thisVehicle = v;
            c.views = Enumerable.Range(0, 3).Select(i => new GameObject(v.name + "View" + i).AddComponent<Camera>()).ToArray();
        })).ToArray();
        Transform[] controls = { new GameObject("ArrowControl").transform, new GameObject("SteeringWheelControl").transform, new GameObject("TiltControl").transform };
        ControlSwitcher switcher = Engine.Load<ControlSwitcher>("ControlSwitcher", c => c.controls = controls.Select(t => t.gameObject).ToArray());
        Slider slider = Engine.Load<Slider>("SteerSlider");
        // Loaded inactive so that the SetActive(true) below sends OnEnable and the
        // SetActive(false) after it sends OnDisable.
        GameObject pause = Engine.Load<PauseAdOnEnable>("PauseScreen", active: false).gameObject;
        Transform[] explosion = { new GameObject("Explosion").transform, new GameObject("ExplosionCam").transform };
        // The explosion objects start hidden, so a hit on the barrel shows in Shown(explosion) as
        // on.
        foreach (Transform t in explosion)
            t.gameObject.SetActive(false);
        GameObject barrel = Engine.Load<BlastOnClollisionWithPlayer>("Barrel", b => { b.explosion = explosion[0].gameObject; b.explosionCam = explosion[1].gameObject; }).gameObject;
        LevelManager levelManager = Engine.Load<LevelManager>("LevelManager", l => l.failScreen = fail.gameObject);
        GameObject water = Engine.Load<WaterTrigger>("Water", w => w.lvlMgr = levelManager).gameObject;
        Engine.Frame(0.25f);

        foreach (CameraViews rig in rigs)
            Say(Shown(rig.views));
        for (int i = 0; i < 3; i++)
        {
            // Three presses, as many as there are views and controls; only the selected car's rig
            // is changed.
            rigs[GameConstants.SelectedVehicle].Change();
            Say(Shown(rigs[GameConstants.SelectedVehicle].views));
            switcher.SwitchControl();
            Say(Shown(controls));
        }

        RCCCarControllerV2 controller = vehicle.GetComponent<RCCCarControllerV2>();
        VehicleInputManager input = vehicle.GetComponent<VehicleInputManager>();
        foreach (Action press in new Action[] { () => input.Accelrate(true), () => input.Break(true), () => input.Break(false) })
        {
            press();
            Engine.Frame(0.25f);
            Say("motorInput " + controller.motorInput);
        }
        // The stub slider raises no change event, so the handler is called by hand with the slider
        // after its value is set.
        slider.value = -0.5f;
        vehicle.GetComponent<SteerSliderHandler>().OnValueChange(slider);
        Say("steerInput " + controller.steerInput);

        pause.SetActive(true);
        pause.SetActive(false);

        Console.WriteLine("--- parking: all wheels but one on the spot, then all of them");
        // Wheels 1 to 3 move onto the spot while wheel 0 stays on the road, so not every wheel
        // rests on a ParkingSpot at the next frame.
        foreach (WheelCollider wheel in wheels.Skip(1))
            wheel.ground = spot;
        Engine.Frame(0.25f);
        Say("time bar " + (timeBar.activeSelf ? "shown" : "hidden"));
        wheels[0].ground = spot;
        // No frame limit: the loop runs until the success screen's object becomes active, printing
        // the bar's scale after each 0.25 second frame.
        while (!success.gameObject.activeSelf)
        {
            Engine.Frame(0.25f);
            Say("time bar " + (timeBar.activeSelf ? "shown" : "hidden") + ", x scale " + timeBar.transform.localScale.x);
        }
        Say("vehicle active: " + vehicle.isActive + ", controller enabled: " + controller.enabled);
        // A frame first, so Start runs on the newly enabled success screen before its buttons are
        // clicked.
        Engine.Frame(0.25f);
        // Simulated click: DialogButton.OnMouseDown raises TouchDown_Click_Event with the button's
        // object.
        next.gameObject.SendMessage("OnMouseDown");
        Say("stored level " + PlayerPrefs.GetInt(GameConstants.keyForLevel));
        successBack.gameObject.SendMessage("OnMouseDown");

        Console.WriteLine("--- the vehicle hits the barrel, then drives into the water");
        // The collision carries the car's BoxCollider, whose tag, read through its GameObject, is
        // Player.
        barrel.SendMessage("OnCollisionEnter", new Collision { collider = vehicle.GetComponent<BoxCollider>() });
        Say(Shown(explosion));
        // OnTriggerEnter takes the collider itself, not a Collision.
        water.SendMessage("OnTriggerEnter", vehicle.GetComponent<BoxCollider>());
        // A frame so that the fail screen, turned on by the water, runs Start before its buttons
        // are clicked.
        Engine.Frame(0.25f);
        restart.gameObject.SendMessage("OnMouseDown");
        failBack.gameObject.SendMessage("OnMouseDown");
    }
}
