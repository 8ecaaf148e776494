/*
 * Runs a scripted tutorial as a chain of coroutines. Each coroutine types a prompt into one label,
 * a few characters at a time, and then waits for the player to finish a step. Update polls the
 * step conditions every frame: a two-second hold of the right and then the left button, a timed
 * ball step, clearing one hazard, then clearing several. Each success starts LetGoText. It plays a
 * cheer, clears the per-step start flags, types "well done" and reads the completion flags to
 * choose the next prompt. The later prompts end by asking the ball or hazard creator to spawn
 * objects, and TryAgainText respawns them for whichever step is current.
 */
using UnityEngine;
using System.Collections;

public class InstructorScript : MonoBehaviour {

    /// <summary>
    /// Spawns the ball at the end of BallTask and again from TryAgainText while the ball step is
    /// still open.
    /// </summary>
    public TutBallCreator ballCreator;
    /// <summary>
    /// Spawns one hazard for the first hazard step and several for the last step, both from the
    /// prompts and from TryAgainText.
    /// </summary>
    public TutHazzardCreator hazzardCreator;
    /// <summary>
    /// Activated when LeftButtonTask finishes typing. It is never deactivated here, so it stays
    /// visible from then on.
    /// </summary>
    public GameObject leftButton;
    /// <summary>
    /// Activated at the end of RightButtonTask, hidden while the left step runs, then activated
    /// again once both button steps are done.
    /// </summary>
    public GameObject rightButton;
    /// <summary>
    /// The single label that every coroutine writes to; each prompt overwrites whatever text was
    /// there.
    /// </summary>
    public UILabel lable;
    /// <summary>
    /// Deadline for the right hold: the press time plus 2 seconds, set in RightPressButtonBoolTrue
    /// and compared against Time.time in Update.
    /// </summary>
    public float rightPressTime;
    /// <summary>
    /// True while a right press is counting toward the deadline. buttonClick and LetGoText both
    /// clear it.
    /// </summary>
    public bool rightPressBool=false;
    bool leftPressBool=false;
    /// <summary>
    /// Left-hand counterpart of rightPressTime, set in LeftPressButtonBoolTrue.
    /// </summary>
    float leftPresTime;
    /// <summary>
    /// Completion flags for the two button steps. They are set once and never cleared, and
    /// LetGoText uses them to pick the next step; Update counts no hold for a step already done.
    /// </summary>
    bool rightButtonTask;
    bool leftButtonTask;
    /// <summary>
    /// Completion flag for the single-hazard step. With the other flags, it decides what LetGoText
    /// starts next and what TryAgainText respawns.
    /// </summary>
    public bool firstHazzardBool = false;
    public bool lastTaskBool = false;
    /// <summary>
    /// While true, Update checks every frame for a Hazzard-tagged object and counts the step as
    /// done as soon as none is found. LetGoText clears it.
    /// </summary>
    public bool firstHazzardStart = false;
    /// <summary>
    /// While true, Update counts the last step as done once no Hazzard-tagged objects remain.
    /// LetGoText clears it.
    /// </summary>
    public bool lastTaskStart = false;
    /// <summary>
    /// While true, Update treats the ball step as passed once Time.time exceeds ballTaskTime.
    /// LetGoText clears it, so the success fires once.
    /// </summary>
    public bool ballTaskStart = false;
    public bool ballTaskBool = false;
    /// <summary>
    /// Absolute Time.time after which the ball step counts as passed. Only read here; nothing in
    /// this class assigns it.
    /// </summary>
    public float ballTaskTime;
    /// <summary>
    /// Shared press latch for both buttons. While it is true, a second press on either button is
    /// ignored, so the running deadline is not pushed back and the other button cannot start a
    /// hold. Only buttonClick clears it.
    /// </summary>
    public bool set;
    // Use this for initialization
    void Start ()
    {
        // Begins the coroutine chain: WelcomeText starts RightButtonTask when it finishes, and
        // every later step is started from LetGoText.
        StartCoroutine(WelcomeText());
    }
	
	// Update is called once per frame
	void Update () {
        // GetKeyDown is true only on the frame the key goes down, so the menu scene is loaded once
        // per press. LoadLevel replaces the scene, ending this tutorial and its coroutines.
        if (Input.GetKeyDown("escape")) {
            Application.LoadLevel("MenuScene");
        }


        // A hold counts once the 2-second deadline from RightPressButtonBoolTrue passes while
        // rightPressBool is still true. Releasing earlier calls buttonClick, which clears the
        // flag, so the hold never completes. Once the step is done, holds during play count no more.
        if (rightPressBool == true && rightButtonTask == false && Time.time > rightPressTime)
        {
            StartCoroutine(LetGoText());
            rightButtonTask = true;
        }

        // Same test as the right hold, for the left button. Pressing at Time.time 20.0 sets the
        // deadline to 22.0, and the first frame past 22.0 with leftPressBool still true completes
        // the step.
        if (leftPressBool == true && leftButtonTask == false && Time.time > leftPresTime)
        {
            // StartCoroutine runs LetGoText up to its first yield at once, so leftPressBool is
            // already false when this returns. leftButtonTask is then set long before LetGoText
            // reads it about 2.2 s later.
            StartCoroutine(LetGoText());
            leftButtonTask = true;
        }
        if (ballTaskStart == true)
        {
            // This step passes on time alone: staying in this state until the deadline is the
            // success condition.
            if(Time.time > ballTaskTime)
            {
                // The ball is removed before the next prompt, so it does not linger into the
                // hazard steps.
                GameObject ball = GameObject.FindGameObjectWithTag("Ball");
                Destroy(ball);
                StartCoroutine(LetGoText());
                // Set after LetGoText has started. This is still in time, because LetGoText
                // chooses the next step only after its roughly 2.2 s of typing and waiting.
                ballTaskBool = true;
            }
            
        }

        if (firstHazzardStart == true)
        {
            // FindGameObjectWithTag returns null when no object has the tag, so the step ends on
            // the first frame the hazard is gone.
            GameObject checkfirstHazzard = GameObject.FindGameObjectWithTag("Hazzard");
            if (checkfirstHazzard == null)
            {
                 // Set before LetGoText runs so its branch check, about 2.2 s later, sees this
                 // step as done and starts LastTask.
                 firstHazzardBool = true;
                 // The ball from the earlier step is destroyed once the hazard is cleared, before
                 // the next prompt spawns anything.
                 GameObject Ball = GameObject.FindGameObjectWithTag("Ball");
                 Destroy(Ball);
                 StartCoroutine(LetGoText());
            }
            
        }

        if(lastTaskStart==true)
        {
            // Collects every Hazzard-tagged object; the step succeeds only when the array is
            // empty, so all of them must be gone.
            GameObject[] multiHazzards = GameObject.FindGameObjectsWithTag("Hazzard");
            if (multiHazzards.Length < 1)
            {
                // Marks the final step done, which sends LetGoText to TutComplete.
                lastTaskBool = true;
                GameObject Ball = GameObject.FindGameObjectWithTag("Ball");
                Destroy(Ball);
                StartCoroutine(LetGoText());

            }
        }

    }
    /// <summary>
    /// Starts a right hold: record the deadline and latch set. For example, a press at Time.time
    /// 10.0 gives a deadline of 12.0. A release through buttonClick at 11.5 cancels the hold, and
    /// the next press starts a fresh 2-second window.
    /// </summary>
    public void RightPressButtonBoolTrue()
    {
        // Ignores repeat calls while a press is latched, so the deadline stays at the first press
        // time plus 2.
        if (set == false)
        {
            rightPressBool = true;
            rightPressTime = Time.time + 2;
            set = true;

        }
        
    }
    /// <summary>
    /// Left-hand counterpart of RightPressButtonBoolTrue. It shares the same set latch, so it does
    /// nothing while a right press is latched.
    /// </summary>
    public void LeftPressButtonBoolTrue()
    {
        if (set == false)
        {
            leftPressBool = true;
            leftPresTime = Time.time + 2;
            set = true;
        }
    }

    /// <summary>
    /// Cancels any hold in progress and reopens the latch. Without this, set stays true after a
    /// press and no later press can start a hold.
    /// </summary>
    public void buttonClick()
    {
        set = false;
        rightPressBool = false;
        leftPressBool = false;
    }

    /// <summary>
    /// Types the greeting one step every 0.1 s, holds the full text for 1 s, then hands over to the
    /// right-button prompt.
    /// </summary>
    IEnumerator WelcomeText() {
        lable.text = "w";
        yield return new WaitForSeconds(0.1f);
        lable.text = "we";
        yield return new WaitForSeconds(0.1f);
        lable.text = "wel";
        yield return new WaitForSeconds(0.1f);
        lable.text = "welc";
        yield return new WaitForSeconds(0.1f);
        lable.text = "welco";
        yield return new WaitForSeconds(0.1f);
        lable.text = "welcom";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the pi";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the pin";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tu";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tut";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tut";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tuto";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tutor";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tutori";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tutoria";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Welcome to the ping tutorial";
        yield return new WaitForSeconds(1f);
        // Started here rather than from Start, so the right-button prompt begins only after the
        // greeting has finished.
        StartCoroutine(RightButtonTask());
        
    }

    /// <summary>
    /// Types the right-button instruction one step every 0.1 s, then shows the right button.
    /// </summary>
    IEnumerator RightButtonTask() {
        Debug.Log("Rightbuttontask");
        lable.text = "p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pre";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pres";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press a";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press an";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and h";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and ho";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hol";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the r";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the ri";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the rig";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the righ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right b";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right bu";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right but";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right butt";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttto";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to r";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to ro";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rot";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rota";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotat";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate pa";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate pan";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate pane";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panel";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels c";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels cl";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clo";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels cloc";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clock";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clockw";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clockwi";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clockwis";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the right buttton to rotate panels clockwise";
        yield return new WaitForSeconds(0.1f);
        // The button is activated only after the whole prompt is typed, so the right button does
        // not appear until the instruction is readable.
        rightButton.SetActive(true);
    }

    /// <summary>
    /// Types the left-button instruction one step every 0.1 s, then shows the left button. It is
    /// started from LetGoText once the right step is done.
    /// </summary>
    IEnumerator LeftButtonTask()
    {
        Debug.Log("leftbuttontask");
        lable.text = "p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pre";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pres";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press a";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press an";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and h";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and ho";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hol";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the l";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the le";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the lef";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the left";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left b";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left bu";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left but";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left butt";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttto";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to r";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to ro";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rot";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rota";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotat";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate pa";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate pan";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate pane";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panel";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels c";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels co";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels cou";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels count";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels countr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counter";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterc";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels countercl";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclo";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels countercloc";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclock";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclockw";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclockwi";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclockwis";
        yield return new WaitForSeconds(0.1f);
        lable.text = "press and hold the Left buttton to rotate panels counterclockwise";
        yield return new WaitForSeconds(0.1f);
        // The left button stays active for the remaining steps; rightButton is reactivated beside
        // it after this step.
        leftButton.SetActive(true);

    }

    /// <summary>
    /// Shared success handler for every step. It resets the in-progress state, types "well done",
    /// and after 0.7 s of typing plus a 1.5 s pause (about 2.2 s) picks the next step from the
    /// completion flags.
    /// </summary>
    public IEnumerator LetGoText()
    {
        // Plays the clip named "Cheer" through AudioController on each success.
        AudioController.Play("Cheer");
        Debug.Log("welldone");
        // Clearing every press and start flag here runs before the first yield, so Update stops
        // re-detecting the step that just succeeded on the following frames.
        rightPressBool = false;
        leftPressBool = false;
        ballTaskStart = false;
        firstHazzardStart = false;
        lastTaskStart = false;
        lable.text = "w";
        yield return new WaitForSeconds(0.1f);
        lable.text = "we";
        yield return new WaitForSeconds(0.1f);
        lable.text = "wel";
        yield return new WaitForSeconds(0.1f);
        lable.text = "well";
        yield return new WaitForSeconds(0.1f);
        lable.text = "well d";
        yield return new WaitForSeconds(0.1f);
        lable.text = "well do";
        yield return new WaitForSeconds(0.1f);
        lable.text = "well don";
        yield return new WaitForSeconds(0.1f);
        lable.text = "well done";
        // The completion flags are read only after this wait. A caller can therefore set its own
        // completion flag right after StartCoroutine returns, and the check will still see it.
        yield return new WaitForSeconds(1.5f);

        // Each branch needs an exact pattern of completion flags, so steps advance strictly in
        // order: right, left, ball, first hazard, last, complete. Any other pattern matches no
        // branch and nothing further starts.
        if (rightButtonTask == true && leftButtonTask == false && ballTaskBool == false && firstHazzardBool == false && lastTaskBool == false)
        {
            StartCoroutine(LeftButtonTask());
            // The right button is hidden while the left step runs, so only the left button is
            // shown for that prompt.
            rightButton.SetActive(false);


        }
        else if (leftButtonTask == true && rightButtonTask == true && ballTaskBool == false && firstHazzardBool == false && lastTaskBool == false)
        {
            // With both button steps done, the right button is shown again so both buttons are
            // available for the ball and hazard steps.
            rightButton.SetActive(true);
            // Both buttons have been held, so the ball step begins.
            StartCoroutine(BallTask());

        }
        else if (leftButtonTask == true && rightButtonTask == true && ballTaskBool == true && firstHazzardBool == false && lastTaskBool == false)
        {
            Debug.Log("HEEEEEEEYYY!!!!!!1");
            // The ball step is done, so the single-hazard prompt starts next.
            StartCoroutine(FirstHazzardTasl());
            
        }
        else if(leftButtonTask == true && rightButtonTask == true && ballTaskBool == true && firstHazzardBool == true && lastTaskBool == false)
        {
            // The single hazard is cleared, so the multi-hazard prompt starts.
            StartCoroutine(LastTask());
            
        }
        else if (leftButtonTask == true && rightButtonTask == true && ballTaskBool == true && firstHazzardBool == true && lastTaskBool == true)
        {
            // Every completion flag is set, so only the closing message remains.
            StartCoroutine(TutComplete());
        }
    }

    /// <summary>
    /// Types the ball-step prompt, with a 0.3 s pulse on the dots to make a pause. It then clears
    /// the label and spawns the ball through ballCreator.
    /// </summary>
    IEnumerator BallTask()
    {
        Debug.Log("balltask");
        lable.text = "n";
        yield return new WaitForSeconds(0.1f);
        lable.text = "no";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now.";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now..";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now...";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now.";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now..";
        yield return new WaitForSeconds(0.3f);
        lable.text = "now...";
        yield return new WaitForSeconds(0.3f);
        // From here the text carries a trailing space until "keep the ball in", where the space
        // disappears, so the label width changes slightly as it types.
        lable.text = "k ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "ke ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "kee ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep t ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep th ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the b ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ba ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the bal ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball i ";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball in";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball ins";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball insi";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball insid";
        yield return new WaitForSeconds(0.1f);
        lable.text = "keep the ball inside";
        // The full instruction stays for 1.5 s before the label is cleared and play starts.
        yield return new WaitForSeconds(1.5f);
        lable.text = string.Empty;
        // The ball appears only after the prompt has gone, so play does not begin under text.
        ballCreator.CreateBallForBallTask();

    }

    /// <summary>
    /// Public retry path. It types "please try again", clears the label, then respawns for
    /// whichever of the ball, single-hazard or multi-hazard steps is the first unfinished one.
    /// </summary>
    public IEnumerator TryAgainText()
    {
        Debug.Log("tryagain");
        lable.text = "p";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pl";
        yield return new WaitForSeconds(0.1f);
        lable.text = "ple";
        yield return new WaitForSeconds(0.1f);
        lable.text = "plea";
        yield return new WaitForSeconds(0.1f);
        lable.text = "pleas";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please tr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try a";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try ag";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try aga";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try agai";
        yield return new WaitForSeconds(0.1f);
        lable.text = "please try again";
        yield return new WaitForSeconds(1f);
        lable.text = string.Empty;
        // Chooses what to respawn from the same completion flags LetGoText uses. With ball not
        // done, the ball is recreated; with only ball done, one hazard; with ball and first hazard
        // done, several hazards.
        if (ballTaskBool == false && firstHazzardBool == false && lastTaskBool == false)
        {
            ballCreator.CreateBallForBallTask();
        }
        else if(ballTaskBool == true && firstHazzardBool == false && lastTaskBool == false)
        {
            hazzardCreator.CreateHazzard();    
        }
        else if(ballTaskBool == true && firstHazzardBool == true && lastTaskBool == false)
        {
            // Once lastTaskBool is true, no branch matches and nothing is respawned.
            hazzardCreator.CreateMultipleHazzards();
        }
    }

    /// <summary>
    /// Types the single-hazard prompt, pausing 0.4 s after "now!". It then clears the label and
    /// asks hazzardCreator for one hazard.
    /// </summary>
    IEnumerator FirstHazzardTasl()
    {
        Debug.Log("first hazzard task");
        lable.text = "n";
        yield return new WaitForSeconds(0.1f);
        lable.text = "no";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now!";
        yield return new WaitForSeconds(0.4f);
        lable.text = "now! d";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! de";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! des";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! dest";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destro";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the o";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the ob";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obs";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obst";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obsta";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obstac";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obstacl";
        yield return new WaitForSeconds(0.1f);
        lable.text = "now! destroy the obstacle";
        yield return new WaitForSeconds(1.5f);
        lable.text = string.Empty;
        // Spawned after the label is cleared. Update checks for its disappearance only while
        // firstHazzardStart is true.
        hazzardCreator.CreateHazzard();


    }

    /// <summary>
    /// Types the last-step prompt and then spawns several hazards. The typed steps mix "F" and "f"
    /// capitals, so the label's first letter flickers between cases as it types.
    /// </summary>
    IEnumerator LastTask()
    {
        lable.text = "F";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Fi";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Fin";
        yield return new WaitForSeconds(0.1f);
        lable.text = "fina";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Final";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finall";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally";
        yield return new WaitForSeconds(0.1f);
        lable.text = "finally!";
        yield return new WaitForSeconds(0.5f);
        lable.text = "Finally! d";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! de";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! des";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! dest";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destro";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy the";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy thes";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Finally! destroy these";
        // The completed line stays for 1.7 s before the label is cleared and the hazards appear.
        yield return new WaitForSeconds(1.7f);
        lable.text = string.Empty;
        // Update counts this step as done only once no Hazzard-tagged object is left.
        hazzardCreator.CreateMultipleHazzards();


    }

    /// <summary>
    /// Types the closing message one step every 0.1 s and ends with the text left on the label. It
    /// starts no further coroutine and changes no scene.
    /// </summary>
    IEnumerator TutComplete()
    {
        lable.text = "c";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Co";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Con";
        yield return new WaitForSeconds(0.1f);
        lable.text = "Cong";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congr";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congra";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congrat";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratu";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratul";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratula";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulat";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulati";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulatio";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulation";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations!";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations!";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! y";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! yo";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you h";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you ha";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you hav";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have c";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have co";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have com";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have comp";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have compl";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have comple";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have complet";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have complete";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed th";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the t";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tu";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tut";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tuto";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tutor";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tutori";
        yield return new WaitForSeconds(0.1f);
        lable.text = "congratulations! you have completed the tutoria";
        yield return new WaitForSeconds(0.1f);
        // After the last step the label keeps this text until another coroutine writes to it, or
        // escape loads the menu scene.
        lable.text = "congratulations! you have completed the tutorial";
        yield return new WaitForSeconds(0.1f);
    }

    

}
