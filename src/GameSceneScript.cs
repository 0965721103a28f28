/*
 * Runs one drag race scene as a string-named state machine. Awake decodes the race setup saved in
 * PlayerPrefs into two RealCar objects and the two Vehicle components. Start spawns the car
 * models, prepares snapshots, then loops forever, starting the coroutine named by `state`. The
 * states advance Showing → Waiting → Counting → Racing → Ending: input ends Showing, throttle or
 * button messages move Waiting to Counting, the timer starts the race, and the end-line message
 * sets Ending. When the scene ends, the results are written to PlayerPrefs as a JSON string.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GameSceneScript : MonoBehaviour
{
    /// <summary>
    /// Holds the name of the coroutine method that Start's loop runs next, so each value must match
    /// a method name in this class.
    /// </summary>
    public string state;

    /// <summary>
    /// Seconds left before the race starts; Counting counts it down and nothing resets it, so the
    /// countdown runs once per scene instance.
    /// </summary>
    public float countdown;

    public float totalLength;

    public GameObject CPU;

    public GameObject Player;

    private GameManager manager;

    private SoundManager soundManager;

    public float time;

    public GameObject UIQuad;

    public float rotation;

    public float rotationSpeed;

    public SnapshotCameraScript snap;

    /// <summary>
    /// Static so GetMeCar and GetOppCar can reach it without an instance; each Awake overwrites it.
    /// </summary>
    public static RealCar meCar;

    public static RealCar oppCar;

    public Texture garageLight;

    public Renderer[] renderers;

    private GameObject playerPrefab;

    private GameObject opponentPrefab;

    public GameObject snapshotCamera;

    /// <summary>
    /// Set only in Awake for multiplayer races, from the saved "action" and "time" lists, and
    /// passed to the opponent vehicle.
    /// </summary>
    public ArrayList action;

    public ArrayList actionTime;

    public Hashtable gameinfo;

    /// <summary>
    /// Static, and recomputed on every Awake from the saved race type.
    /// </summary>
    public static bool multi;

    public Vehicle playerV;

    public Vehicle oppV;

    public bool touchSim;

    public int oppskill;

    /// <summary>
    /// These values are replaced in Awake, which sets the state to "Showing"; only the 3 second
    /// countdown survives.
    /// </summary>
    public GameSceneScript()
    {
        state = "Racing";
        countdown = 3f;
    }

    public virtual void Awake()
    {
        state = "Showing";
        touchSim = false;
        rotation = 0;
        oppskill = 0;
        Time.timeScale = 1f;
        // Resets the shared shader clock to sin 0 = 0 and cos 0 = 1 so the effects start from a
        // known phase before Racing drives them.
        Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(0f));
        Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(0f));
        time = 0;

        // Each listened name matches one underscore-prefixed handler in this class.
        Messenger.instance.Listen("ReachEndLine", this);
        Messenger.instance.Listen("ButtonClick", this);
        Messenger.instance.Listen("ThrottleDown", this);
        Messenger.instance.Listen("GameSceneEnd", this);
        Messenger.instance.Listen("ShowEnd", this);

        manager = GameManager.instance;
        playerV = GameObject.FindWithTag("Player").GetComponent<Vehicle>();
        oppV = GameObject.FindWithTag("Opponent").GetComponent<Vehicle>();

        // The fallback JSON has keys "m", "o", "g" and "l" only, so the quick race, multiplayer
        // and other-mode branches below need their extra keys ("s", "action", "time", "sr", "re")
        // to come from the saved string.
        string info = PlayerPrefs.GetString("gameinfo", "{\"m\":{\"id\":-1,\"i\":0,\"c\":0,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},\"o\":{\"id\":-1,\"i\":0,\"c\":0,\"i0\":0,\"i1\":0,\"i2\":0,\"i3\":0,\"i4\":0,\"i5\":0},\"g\":1,\"l\":0}");
        print(info);
        gameinfo = (Hashtable) MiniJSON.jsonDecode(info);

        // Compares the boxed decoded value with the enum's integer, because the JSON decoder
        // yields untyped objects.
        if (RuntimeServices.EqualityOperator((int)RACETYPE.MULTIPLAYER, gameinfo["g"]))
        {
            Debug.Log("multiplayer");
            action = (ArrayList) gameinfo["action"];
            actionTime = (ArrayList) gameinfo["time"];
            multi = true;
        }
        else
        {
            multi = false;
        }

        object raceType = gameinfo["g"];
        Debug.Log(".................racetype" + raceType);

        if (GameManager.instance)
        {
            if (RuntimeServices.EqualityOperator((int)RACETYPE.QUICKRACE, gameinfo["g"]))
            {
                // A skill at or below zero is stored as 0, so a saved value of -2 ends up as 0.
                GameManager.instance.SetOppSkill(RuntimeServices.UnboxInt32(gameinfo["s"]));
                if (GameManager.instance.GetOppSkill() <= 0)
                {
                    GameManager.instance.SetOppSkill(0);
                }
            }
            else if (RuntimeServices.EqualityOperator((int)RACETYPE.TUTORIAL, gameinfo["g"]))
            {
                Debug.Log("...............Tutorial");
                GameManager.instance.SetOppSkill(4);
            }
            else
            {
                GameManager.instance.SetOppSkill(0);
            }
        }

        print(gameinfo);
        print(gameinfo["o"]);
        print(gameinfo["m"]);
        print("gametype: " + gameinfo["g"]);
        print("miles: " + gameinfo["l"]);

        // "m" describes the player's car and "o" the opponent's; each table is handed to RealCar
        // as a whole.
        Hashtable myCarInfo = (Hashtable) gameinfo["m"];
        Hashtable oppCarInfo = (Hashtable) gameinfo["o"];
        meCar = new RealCar(myCarInfo);
        oppCar = new RealCar(oppCarInfo);

        // A track length key of 0 selects SetTrackLength(true); any other value selects false,
        // which Start reads to move the pan-out anchor.
        if (RuntimeServices.EqualityOperator(0, gameinfo["l"]))
        {
            Debug.Log("......................miles 0");
            GameManager.instance.SetTrackLength(true);
        }
        else
        {
            Debug.Log("......................miles 1");
            GameManager.instance.SetTrackLength(false);
        }

        // The recorded actions are given to the opponent before SetCar and Init run.
        if (multi)
        {
            oppV.SetAction(action);
            oppV.SetActionTime(actionTime);
        }

        playerV.SetCar(meCar);
        oppV.SetCar(oppCar);
        playerV.Init();
        oppV.Init();

        if (multi)
        {
            oppV.logRev = true;
            oppV.logRpm = RuntimeServices.UnboxSingle(gameinfo["sr"]);
        }
    }

    public virtual ArrayList GetActions()
    {
        return action;
    }

    public virtual ArrayList GetActionsTime()
    {
        return actionTime;
    }

    public virtual void _ShowEnd()
    {
        opponentPrefab.BroadcastMessage("Hide");
    }

    /// <summary>
    /// Builds and stores the race result once the scene-end message arrives.
    /// </summary>
    public virtual void _GameSceneEnd(MessageGameSceneEnd msg)
    {
        // Runs the opponent simulation before its finish time is read below.
        oppV.Sim();

        int perfectShifts = playerV.GetPerfectShiftNumber();
        int topGearShifts = playerV.topGear - 1;
        // Example: top gear 4 gives 3 gear shifts; with 2 perfect shifts the rating is 3 - 3 + 2 =
        // 2. The result is clamped to 0..2, then a perfect start adds 1, so the final range is
        // 0..3.
        int rating = 3 - topGearShifts + perfectShifts;
        if (rating < 0)
        {
            rating = 0;
        }
        if (rating > 2)
        {
            rating = 2;
        }
        if (playerV.pstart)
        {
            rating++;
        }

        // The JSON is built by hand, so every key must stay comma-separated and car names are
        // quoted without escaping. Floats are written with the invariant culture's decimal point.
        StringBuilder stats = new StringBuilder();
        stats.Append("{");
        stats.Append("\"mt\":");
        // A cheat win writes 0.01 and a cheat loss writes 1000 in place of the real finish time.
        if (msg.cheat && msg.cheatwin)
        {
            stats.Append(0.01f.ToString(CultureInfo.InvariantCulture));
        }
        else if (msg.cheat && !msg.cheatwin)
        {
            stats.Append(1000);
        }
        else
        {
            stats.Append(playerV.GetFinishTime().ToString(CultureInfo.InvariantCulture));
        }
        stats.Append(",");
        stats.Append("\"ot\":");
        if (multi)
        {
            // The saved value is scaled down by 1000, so 12345 becomes 12.345.
            float opponentTime = RuntimeServices.UnboxSingle(gameinfo["re"]);
            stats.Append((opponentTime * 0.001f).ToString(CultureInfo.InvariantCulture));
        }
        else
        {
            stats.Append(oppV.GetFinishTime().ToString(CultureInfo.InvariantCulture));
        }
        stats.Append(",");
        stats.Append("\"mn\":");
        stats.Append("\"" + meCar.car.shortname + "\"");
        stats.Append(",");
        stats.Append("\"on\":");
        stats.Append("\"" + oppCar.car.shortname + "\"");
        stats.Append(",");
        stats.Append("\"v\":");
        stats.Append(playerV.topSpeed.ToString(CultureInfo.InvariantCulture));
        stats.Append(",");
        stats.Append("\"t60\":");
        stats.Append(playerV.reach60mphTime.ToString(CultureInfo.InvariantCulture));
        stats.Append(",");
        stats.Append("\"t100\":");
        stats.Append(playerV.reach100mphTime.ToString(CultureInfo.InvariantCulture));
        stats.Append(",");
        stats.Append("\"t14\":");
        stats.Append(playerV.reachFirstLineTime.ToString(CultureInfo.InvariantCulture));
        stats.Append(",");
        stats.Append("\"t12\":");
        stats.Append(playerV.reachSecondLineTime.ToString(CultureInfo.InvariantCulture));
        stats.Append(",");
        stats.Append("\"r\":");
        stats.Append(rating);
        stats.Append(",");
        stats.Append("\"ps\":");
        stats.Append(perfectShifts);
        stats.Append(",");
        stats.Append("\"ts\":");
        stats.Append(topGearShifts);
        stats.Append(",");
        stats.Append("\"pr\":");
        stats.Append(playerV.pstart ? "1" : "0");
        stats.Append(",");
        stats.Append("\"suc\":");
        stats.Append(msg.suc ? "1" : "0");
        stats.Append("}");

        string result = stats.ToString();
        Debug.Log(result);
        // The stats are saved before the finish message object is created.
        PlayerPrefs.SetString("RaceStats", result);
        PlayerPrefs.Save();
        new MessageGameFinish();
    }

    public virtual void _ThrottleDown()
    {
        StartRace();
    }

    public virtual void _ReachEndLine(MessageReachEndLine msg)
    {
        if (msg.win)
        {
            Debug.Log("you are winner winner winner winner winner winner winner winner winner winner");
        }
        else
        {
            Debug.Log("you are loser loser loser loser loser loser loser loser loser loser");
        }
        state = "Ending";
    }

    /// <summary>
    /// Pause returns without action, and only PumpGasDown can start the race.
    /// </summary>
    public virtual void _ButtonClick(MessageButtonClick msg)
    {
        if ("Pause" == msg.name)
        {
            return;
        }
        if ("PumpGasDown" == msg.name)
        {
            StartRace();
        }
    }

    public virtual void SetState(string newState)
    {
        state = newState;
    }

    public virtual string GetState()
    {
        return state;
    }

    /// <summary>
    /// Waits one second, then names the snapshot with a random number's string.
    /// </summary>
    public virtual IEnumerator LateTakeSnapShot()
    {
        yield return new WaitForSeconds(1f);
        snap.TakeSnapshot(UnityEngine.Random.Range(0f, 1f).ToString());
    }

    public static RealCar GetMeCar()
    {
        return meCar;
    }

    public static RealCar GetOppCar()
    {
        return oppCar;
    }

    /// <summary>
    /// Runs as a coroutine, so it can end in the endless state loop after the scene setup.
    /// </summary>
    public virtual IEnumerator Start()
    {
        SoundManager.instance.StopWheel();
        SoundManager.instance.StopWinlose();
        Debug.Log("meCar.index" + meCar.index);
        Debug.Log("oppCar.index" + oppCar.index);

        // Models load from Resources under "import/c" plus the car index, e.g. "import/c7" for
        // index 7.
        opponentPrefab = (GameObject) Instantiate(Resources.Load("import/c" + oppCar.index.ToString()));
        opponentPrefab.tag = "OpponentModel";
        playerPrefab = (GameObject) Instantiate(Resources.Load("import/c" + meCar.index.ToString()));
        playerPrefab.tag = "PlayerModel";

        // Copies only x and z from the placeholder objects, keeping the model's own height.
        Vector3 playerPosition = playerPrefab.transform.position;
        playerPosition.x = Player.transform.position.x;
        playerPosition.z = Player.transform.position.z;
        playerPrefab.transform.position = playerPosition;

        Vector3 opponentPosition = opponentPrefab.transform.position;
        opponentPosition.x = CPU.transform.position.x;
        opponentPosition.z = CPU.transform.position.z;
        opponentPrefab.transform.position = opponentPosition;

        // On the track chosen when the length key is nonzero, the pan-out anchor moves forward by
        // the gap between the two line anchors: first at z 100, second at z 500 and pan-out at 600
        // gives 1000.
        if (!GameManager.instance.GetTrackLength())
        {
            Transform secondLineAnchor = GameObject.FindWithTag("SecondlineAnchor").transform;
            Transform firstAnchor = GameObject.FindWithTag("first1").transform;
            Transform panoutAnchors = GameObject.FindWithTag("PaningOutAnchor").transform;
            Vector3 panoutPosition = panoutAnchors.position;
            panoutPosition.z = panoutAnchors.position.z + (secondLineAnchor.position.z - firstAnchor.position.z);
            panoutAnchors.position = panoutPosition;
        }

        GameCameraControl gameCameraControl = transform.Find("Camera").gameObject.GetComponent<GameCameraControl>();
        gameCameraControl.target = playerPrefab.transform;
        gameCameraControl.target2 = opponentPrefab.transform;
        playerV.model = playerPrefab.transform;
        oppV.model = opponentPrefab.transform;

        // Every Animator in the scene is removed before renderers are collected.
        Animator[] animators = FindSceneObjectsOfType(typeof(Animator)) as Animator[];
        for (int i = 0; i < animators.Length; i++)
        {
            if (animators[i])
            {
                DestroyImmediate(animators[i]);
            }
        }

        // Renderers are gathered before ChangeColor runs, and any whose material has a _MyCUBE
        // property gets the garage light texture.
        renderers = FindSceneObjectsOfType(typeof(Renderer)) as Renderer[];
        GameManager.ChangeColor(opponentPrefab, oppCar.index, oppCar.color);
        GameManager.ChangeColor(playerPrefab, meCar.index, meCar.color);

        for (int i = 0; i < renderers.Length; i++)
        {
            if (renderers[i] && renderers[i].material.HasProperty("_MyCUBE"))
            {
                renderers[i].material.SetTexture("_MyCUBE", garageLight);
            }
        }

        // Opponent children are snapshotted as "enemy" and player children as "me", skipping the
        // child named "shadow and light".
        if (snapshotCamera)
        {
            foreach (Transform trs in opponentPrefab.transform)
            {
                Debug.Log("snapshot target potential" + trs.name);
                opponentPrefab.tag = "SnapTarget";
                if ("shadow and light" != trs.name)
                {
                    SetSnapshotLayer(trs);
                    snapshotCamera.GetComponent<SnapshotCameraScript>().TakeSnapshot("enemy", false);
                }
                opponentPrefab.tag = "car";
            }
        }

        if (snapshotCamera)
        {
            playerPrefab.tag = "SnapTarget";
            foreach (Transform trs in playerPrefab.transform)
            {
                Debug.Log("snapshot target potential" + trs.name);
                if ("shadow and light" != trs.name)
                {
                    SetSnapshotLayer(trs);
                    snapshotCamera.GetComponent<SnapshotCameraScript>().TakeSnapshot("me", false);
                }
            }
            playerPrefab.tag = "car";
        }

        // Each pass waits for the current state's coroutine to finish; a state coroutine returns
        // once `state` changes, so the loop then starts the next one by name.
        while (true)
        {
            yield return StartCoroutine(state);
        }
    }

    /// <summary>
    /// Puts the root and all its descendants on layer 10, except objects named "HaloWrapper" or
    /// "halo_new_new".
    /// </summary>
    private static void SetSnapshotLayer(Transform root)
    {
        Transform[] children = root.GetComponentsInChildren<Transform>();
        for (int i = 0; i < children.Length; i++)
        {
            string childName = children[i].gameObject.name;
            if (childName != "HaloWrapper" && childName != "halo_new_new")
            {
                children[i].gameObject.layer = 10;
            }
        }
    }

    /// <summary>
    /// Leaves the intro on any touch, any key, or when touchSim is set, then waits for StartRace.
    /// </summary>
    public virtual IEnumerator Showing()
    {
        while ("Showing" == state)
        {
            if (Input.touchCount != 0 || touchSim || Input.anyKey)
            {
                Debug.Log(".......................................send show end");
                new MessageShowEnd();
                state = "Waiting";
            }

            yield return null;
        }
    }

    public virtual IEnumerator Waiting()
    {
        while ("Waiting" == state)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Counts down by frame time, e.g. 3 seconds at 60 fps takes about 180 frames, then switches to
    /// Racing and announces the start.
    /// </summary>
    public virtual IEnumerator Counting()
    {
        while (countdown > 0)
        {
            countdown -= Time.deltaTime;
            yield return null;
        }

        state = "Racing";
        new MessageRaceStart();
    }

    public virtual IEnumerator Racing()
    {
        while ("Racing" == state)
        {
            time += Time.deltaTime;
            // With rotationSpeed 360 the rotation drops by 1 per second; the shader clock runs at
            // twice the race time.
            rotation -= rotationSpeed / 360 * Time.deltaTime;
            Shader.SetGlobalFloat("_MySinTime", Mathf.Sin(time * 2));
            Shader.SetGlobalFloat("_MyCosTime", Mathf.Cos(time * 2));
            yield return null;
        }
    }

    public virtual void Ending()
    {
    }

    /// <summary>
    /// Acts only in Waiting, so repeated throttle or button messages cannot restart the countdown.
    /// </summary>
    public virtual void StartRace()
    {
        if ("Waiting" == state)
        {
            state = "Counting";
        }
    }

    public virtual float GetTime()
    {
        return time;
    }
}
