/*
 * Checks the game scripts against the stub engine with xUnit: each test builds just the objects it
 * needs through Engine.Load or new GameObject, drives them with Engine.Frame, direct calls and
 * SendMessage, then asserts on activeSelf flags, PlayerPrefs, the level and URL that Application
 * recorded, and console output captured by Log. The constructor clears the scene and
 * Application.loadedLevel before every test, since engine state, GameConstants and PlayerPrefs are
 * static and shared. Helpers such as Car, Manager and Parking build the common gameplay pieces,
 * inactive or active as each test needs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GameConstants, PlayerPrefs, AdNetwork and the console are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        // Each test gets a fresh scene list and no pending coroutines, so frames never tick
        // objects from an earlier test.
        Engine.NewScene();
        // Tests compare against loadedLevel, e.g. expecting null until a button loads one, so an
        // earlier test's value must not carry over.
        Application.loadedLevel = null;
        // The main menu, which loads the ad network, is always the first screen.
        AdNetwork.loadAdNetwork();
    }

    static string Log(Action action)
    {
        // Debug.Log in the stub writes to Console, so swapping Console.Out captures the ad and
        // engine logs of the action alone; the old writer is put back after.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }

    static int[] On(IEnumerable<Component> items)
    {
        // Indices of the active items, e.g. [off, on, off] gives [1]; all off gives an empty
        // array.
        return items.Select((item, i) => item.gameObject.activeSelf ? i : -1).Where(i => i >= 0).ToArray();
    }

    static GameObject Inactive(string name)
    {
        // A new GameObject starts active; turning it off at once means later AddComponent calls
        // send no Awake or OnEnable.
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    static Collider Tagged(string tag)
    {
        // Named and tagged alike, and given the collider that trigger and collision handlers
        // receive.
        GameObject go = new GameObject(tag);
        go.tag = tag;
        return go.AddComponent<BoxCollider>();
    }

    /// <summary>A gameplay vehicle, inactive until the VehicalManager picks it.</summary>
    static Vehicle Car()
    {
        // Built inactive like the gameplay cars, so its scripts wake only when the test or a
        // VehicalManager activates it.
        GameObject car = Inactive("Car");
        car.tag = "Player";
        car.AddComponent<BoxCollider>();
        car.AddComponent<RCCCarControllerV2>();
        car.AddComponent<VehicleInputManager>();
        car.AddComponent<SteerSliderHandler>();
        return car.AddComponent<Vehicle>();
    }

    static VehicalManager Manager()
    {
        // SelectedVehicle is static and set by other tests; with one car, only index 0 is valid
        // for VehicalManager.Awake.
        GameConstants.SelectedVehicle = 0;
        Vehicle car = Car();
        return Engine.Load<VehicalManager>("VehicalManager", m => m.vehicles = new[] { car });
    }

    /// <summary>A car whose two wheels rest on a ParkingSpot, with one second to park.</summary>
    static WheelCollider[] Parking(GameObject timeBar, GameObject success)
    {
        // Loaded active, so the check's Awake and OnEnable run after its fields are set, and its
        // Start waits for the test's first Frame.
        WheelHitCheck check = Engine.Load<WheelHitCheck>("Car", w =>
        {
            w.tagForHit = "ParkingSpot";
            w.parkingTime = 1;
            w.timeBar = timeBar;
            w.objectToEnale = success;
        });
        Collider spot = Tagged("ParkingSpot");
        WheelCollider[] wheels = { new GameObject("Wheel0").AddComponent<WheelCollider>(), new GameObject("Wheel1").AddComponent<WheelCollider>() };
        foreach (WheelCollider wheel in wheels)
        {
            // Parented to the checking object, so the wheels are found among its children.
            wheel.transform.SetParent(check.transform);
            wheel.ground = spot;
        }
        return wheels;
    }

    [Fact]
    public void MainMenuLoadsTheAdNetworkOnceAndShowsAdsOnEveryEnable()
    {
        GameObject menu = null;
        // The constructor has already loaded the ad network, so this load creates nothing new,
        // which shows the ads are built once.
        string load = Log(() => menu = Engine.Load<MMAds>("MainMenuAds").gameObject);
        Assert.DoesNotContain("created", load);
        // Turning the menu off and on again runs OnEnable a second time; both logs must show the
        // banner and the Chartboost interstitial.
        menu.SetActive(false);
        foreach (string log in new[] { load, Log(() => menu.SetActive(true)) })
        {
            Assert.Contains("banner shown", log);
            Assert.Contains("[Chartboost] interstitial shown", log);
        }
    }

    [Fact]
    public void SelectionArrowsStayInRangeHideAtTheEndsAndStoreTheChoice()
    {
        GameObject left = new GameObject("Left"), right = new GameObject("Right");
        Transform[] spots = { new GameObject("A").transform, new GameObject("B").transform, new GameObject("C").transform };
        SmoothFollow follow = Engine.Load<SmoothFollow>("Camera");
        VehicleSelection selection = Engine.Load<VehicleSelection>("Selection", s =>
        {
            s.ac = follow;
            s.leftButton = left;
            s.rightButton = right;
            s.vehcileLocationTransforms = spots;
        });
        // The frame runs Start, which is expected to place the camera and arrows for the initial
        // index 0.
        Engine.Frame(0.25f);
        Action<int, bool, bool> expect = (index, leftShown, rightShown) =>
        {
            Assert.Equal(index, GameConstants.SelectedVehicle);
            Assert.Same(spots[index], follow.target);
            Assert.Equal(leftShown, left.activeSelf);
            Assert.Equal(rightShown, right.activeSelf);
        };
        expect(0, false, true);
        // Left at index 0 stays at 0.
        selection.LeftButton();
        expect(0, false, true);
        selection.RightButton();
        expect(1, true, true);
        // Two presses from 1: the first reaches 2, the second is ignored at the last spot, and the
        // right arrow hides.
        selection.RightButton();
        selection.RightButton();
        expect(2, true, false);
        selection.LeftButton();
        expect(1, true, true);
        // Back loads level 0, which the stub records in loadedLevel.
        selection.BackButton();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void VideoAdPlaysOnTheFirstSelectionScreenOnlyUntilGameplayClearsTheFlag()
    {
        // Loading the gameplay ads first clears GameConstants.videoAdShown, which other tests may
        // have left set.
        Engine.Load<GPAds>("GameplayAds");
        string selection = Log(() => Engine.Load<SelectionAds>("SelectionAds"));
        Assert.Contains("[Unity Ads] video shown", selection);
        Assert.Contains("banner shown", selection);
        // The flag left by SelectionAds keeps VSAds from playing the video again until GPAds runs.
        Assert.DoesNotContain("video", Log(() => Engine.Load<VSAds>("VSAds")));
        Engine.Load<GPAds>("GameplayAds");
        Assert.Contains("video shown", Log(() => Engine.Load<VSAds>("VSAds")));
        Assert.DoesNotContain("video", Log(() => Engine.Load<SelectionAds>("SelectionAds")));
    }

    [Fact]
    public void OnlyTheSelectedVehicleIsActiveAndOnlyItsCameraViewsCycle()
    {
        // Set before the manager loads, since its Awake runs during Load.
        GameConstants.SelectedVehicle = 1;
        Vehicle[] vehicles = { Car(), Car(), Car() };
        Engine.Load<VehicalManager>("VehicalManager", m => m.vehicles = vehicles);
        Assert.Equal(new[] { 1 }, On(vehicles));
        CameraViews[] rigs = vehicles.Select(v => Engine.Load<CameraViews>("Rig", c =>
        {
            c.thisVehicle = v;
            c.views = Enumerable.Range(0, 3).Select(i => new GameObject("View" + i).AddComponent<Camera>()).ToArray();
        })).ToArray();
        // Start runs on all three rigs, which are active even though two of their cars are not.
        Engine.Frame(0.25f);
        Assert.Equal(new[] { 0 }, On(rigs[1].views));
        // Each Change moves to the next view and wraps: 0 to 1, to 2, then back to 0.
        foreach (int view in new[] { 1, 2, 0 })
        {
            rigs[1].Change();
            Assert.Equal(new[] { view }, On(rigs[1].views));
        }
        // The rig of an inactive car leaves every view off when changed.
        rigs[0].Change();
        Assert.Empty(On(rigs[0].views));
    }

    [Fact]
    public void ControlSwitcherShowsOneControlAtATimeCyclingAndWrapping()
    {
        Transform[] controls = { new GameObject("Arrows").transform, new GameObject("Wheel").transform, new GameObject("Tilt").transform };
        ControlSwitcher switcher = Engine.Load<ControlSwitcher>("Switcher", c => c.controls = controls.Select(t => t.gameObject).ToArray());
        Engine.Frame(0.25f);
        Assert.Equal(new[] { 0 }, On(controls));
        foreach (int control in new[] { 1, 2, 0 })
        {
            switcher.SwitchControl();
            Assert.Equal(new[] { control }, On(controls));
        }
        // A second switcher over the same controls with currentControl 3, one past the last index,
        // shows only control 2 right on Load, before any frame.
        Engine.Load<ControlSwitcher>("Switcher", c => { c.controls = controls.Select(t => t.gameObject).ToArray(); c.currentControl = 3; });
        Assert.Equal(new[] { 2 }, On(controls));
    }

    [Fact]
    public void PedalsReachTheControllerEveryFrameAndTheSliderSetsSteering()
    {
        Vehicle car = Car();
        car.gameObject.SetActive(true);
        // Start on the newly active car before the pedals are pressed; each later frame runs
        // Update, which passes the pedals to the controller.
        Engine.Frame(0.25f);
        RCCCarControllerV2 controller = car.GetComponent<RCCCarControllerV2>();
        VehicleInputManager input = car.GetComponent<VehicleInputManager>();
        input.Accelrate(true);
        Engine.Frame(0.25f);
        Assert.Equal(1, controller.motorInput);
        input.Break(true);
        Engine.Frame(0.25f);
        // With both pedals held, the controller gets -1.
        Assert.Equal(-1, controller.motorInput);
        input.Accelrate(false);
        // Writing 5 by hand shows Update sets motorInput afresh each frame: with accelerate
        // released it comes back as 0, though brake was never released.
        controller.motorInput = 5;
        Engine.Frame(0.25f);
        Assert.Equal(0, controller.motorInput);
        // The handler copies the slider's value into steerInput with no frame needed.
        car.GetComponent<SteerSliderHandler>().OnValueChange(Engine.Load<Slider>("Slider", s => s.value = -0.5f));
        Assert.Equal(-0.5f, controller.steerInput);
    }

    [Fact]
    public void ParkedWheelsShrinkTheTimeBarThenShowSuccessAfterParkingTime()
    {
        GameObject timeBar = Inactive("TimeBar"), success = Inactive("Success");
        Parking(timeBar, success);
        // One 0.25 second frame out of a one-second parkingTime: the bar shows and shrinks to
        // 0.75, i.e. 1 - 0.25/1.
        Engine.Frame(0.25f);
        Assert.True(timeBar.activeSelf);
        Assert.Equal(0.75f, timeBar.transform.localScale.x);
        // Four frames make one second, yet success stays off; it appears on the fifth frame.
        for (int i = 0; i < 3; i++)
            Engine.Frame(0.25f);
        Assert.False(success.activeSelf);
        Engine.Frame(0.25f);
        Assert.True(success.activeSelf);
    }

    [Fact]
    public void AWheelOffTheSpotResetsTheTimerAndHidesTheBar()
    {
        GameObject timeBar = Inactive("TimeBar");
        // No success object: the test ends before parking time is reached.
        WheelCollider[] wheels = Parking(timeBar, null);
        Collider spot = wheels[1].ground;
        Engine.Frame(0.25f);
        Engine.Frame(0.25f);
        Assert.Equal(0.5f, timeBar.transform.localScale.x);
        // Moving one wheel onto an object tagged Road hides the bar on the next frame.
        wheels[1].ground = Tagged("Road");
        Engine.Frame(0.25f);
        Assert.False(timeBar.activeSelf);
        wheels[1].ground = spot;
        Engine.Frame(0.25f);
        Assert.True(timeBar.activeSelf);
        // Back on the spot the timer starts over: one frame gives 0.75, not the 0.25 that
        // continuing from 0.5 would give.
        Assert.Equal(0.75f, timeBar.transform.localScale.x);
    }

    [Fact]
    public void SuccessScreenPausesTheVehicleShowsAdsAndStoresTheNextLevelWrappingAfterTen()
    {
        VehicalManager manager = Manager();
        DialogButton next = Engine.Load<DialogButton>("Next"), back = Engine.Load<DialogButton>("Back");
        successScript success = Engine.Load<successScript>("Success", s => { s.next = next; s.back = back; s.vmgr = manager; }, false);
        string log = Log(() => success.gameObject.SetActive(true));
        Assert.Contains("[Chartboost] interstitial shown", log);
        Assert.Contains("banner shown", log);
        // Enabling the success screen pauses the selected car at once: isActive false and its
        // controller disabled.
        Assert.False(manager.vehicles[0].isActive);
        Assert.False(manager.vehicles[0].GetComponent<RCCCarControllerV2>().enabled);
        // Start runs on this frame, before any click.
        Engine.Frame(0.25f);
        // Stored level 9: Next makes it 10, then wraps to 1 instead of 11.
        PlayerPrefs.SetInt(GameConstants.keyForLevel, 9);
        foreach (int level in new[] { 10, 1 })
        {
            next.gameObject.SendMessage("OnMouseDown");
            Assert.Equal(level, PlayerPrefs.GetInt(GameConstants.keyForLevel));
        }
        // Next only stores the level; no level load is recorded.
        Assert.Null(Application.loadedLevel);
        back.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void OnlyAPlayerEnteringTheWaterOpensTheFailScreen()
    {
        GameObject failScreen = Inactive("FailScreen");
        LevelManager levelManager = Engine.Load<LevelManager>("LevelManager", l => l.failScreen = failScreen);
        GameObject water = Engine.Load<WaterTrigger>("Water", w => w.lvlMgr = levelManager).gameObject;
        // A collider tagged Crate does not fail the level; the car's collider, tagged Player,
        // does.
        water.SendMessage("OnTriggerEnter", Tagged("Crate"));
        Assert.False(failScreen.activeSelf);
        water.SendMessage("OnTriggerEnter", Car().GetComponent<BoxCollider>());
        Assert.True(failScreen.activeSelf);
    }

    [Fact]
    public void FailScreenPausesTheVehicleShowsAdMobAdsAndItsButtonsLoadLevels()
    {
        VehicalManager manager = Manager();
        DialogButton restart = Engine.Load<DialogButton>("Restart"), back = Engine.Load<DialogButton>("Back");
        failScript fail = Engine.Load<failScript>("Fail", f => { f.restart = restart; f.back = back; f.vmgr = manager; }, false);
        string log = Log(() => fail.gameObject.SetActive(true));
        Assert.Contains("interstitial shown", log);
        Assert.Contains("banner shown", log);
        // Unlike the success screen, this one logs no Chartboost interstitial.
        Assert.DoesNotContain("[Chartboost]", log);
        Assert.False(manager.vehicles[0].isActive);
        // A screen whose buttons are left unassigned must start all the same.
        Engine.Load<failScript>("BareFail", f => f.vmgr = manager);
        // This frame runs Start on both fail screens, so a button field left null must not throw
        // there.
        Engine.Frame(0.25f);
        restart.gameObject.SendMessage("OnMouseDown");
        // Restart loads level 2, back loads level 1.
        Assert.Equal(2, Application.loadedLevel);
        back.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void OnlyAPlayerCollisionSetsOffTheBlastWithOrWithoutItsCamera()
    {
        GameObject explosion = Inactive("Explosion"), explosionCam = Inactive("ExplosionCam"), lone = Inactive("LoneExplosion");
        GameObject barrel = Engine.Load<BlastOnClollisionWithPlayer>("Barrel", b => { b.explosion = explosion; b.explosionCam = explosionCam; }).gameObject;
        barrel.SendMessage("OnCollisionEnter", new Collision { collider = Tagged("Crate") });
        Assert.False(explosion.activeSelf);
        Collision player = new Collision { collider = Car().GetComponent<BoxCollider>() };
        barrel.SendMessage("OnCollisionEnter", player);
        Assert.True(explosion.activeSelf);
        Assert.True(explosionCam.activeSelf);
        // A barrel with no explosionCam assigned still shows its explosion.
        Engine.Load<BlastOnClollisionWithPlayer>("NoCamBarrel", b => b.explosion = lone).gameObject.SendMessage("OnCollisionEnter", player);
        Assert.True(lone.activeSelf);
    }

    [Fact]
    public void PauseScreenShowsBothAdsWhenOnAndHidesTheBannerWhenOff()
    {
        GameObject pause = Engine.Load<PauseAdOnEnable>("PauseScreen", active: false).gameObject;
        // Enabling the pause screen shows the interstitial and banner; disabling it hides the
        // banner.
        string on = Log(() => pause.SetActive(true));
        Assert.Contains("interstitial shown", on);
        Assert.Contains("banner shown", on);
        Assert.Contains("banner hidden", Log(() => pause.SetActive(false)));
    }

    [Fact]
    public void UIHelperShowsHidesOpensUrlsAndLoadsLevelsByIndexOrName()
    {
        UIHelper ui = Engine.Load<UIHelper>("UIHelper");
        GameObject panel = Inactive("Panel");
        // SetObjectActive and setActiveFalse set the given object's active state directly.
        ui.SetObjectActive(panel);
        Assert.True(panel.activeSelf);
        ui.setActiveFalse(panel);
        Assert.False(panel.activeSelf);
        ui.RateUs();
        Assert.Equal(GameConstants.rateUsUrl, Application.openedUrl);
        ui.OpenUrl("https://example.com/privacy");
        Assert.Equal("https://example.com/privacy", Application.openedUrl);
        // Levels load by index or by name; the stub keeps the last one in loadedLevel.
        ui.loadLevel(2);
        Assert.Equal(2, Application.loadedLevel);
        ui.loadLevel("Gameplay");
        Assert.Equal("Gameplay", Application.loadedLevel);
    }
}
