using System.Collections.Generic;
using UnityEngine.InputSystem;
using UnityEngine;
using SurvivalBear.UI;
using UnityEngine.SceneManagement;
using Cinemachine;
using Business;
using UnityEngine.EventSystems;
using Cdm;

//this code is only compatible with the new unity input system (and mobiles)
public class PlayerController : UnitController
{

    private const float pivotShiftTime = 0.2f;
    private const float directionShiftTime = 0.2f;
    private const float minTurnDistance = 0;

    [Header("Camera")]

    [SerializeField]
    private Vector3 followOffset;
    [SerializeField]
    private Transform pivot;
    private CameraFollow camFollower;
    private InputController input;
    private Camera mainCamera;
    private int touchMask;
    private bool freeze = false;

    private Vector3 pivotPosition;
    private Vector3 oldDirection;
    private Vector3 newDirection;
    private float stepDirection;
    private Vector2 screenPosition;

    [Header("Movement")]
    [SerializeField]
    private Transform centerOfAttraction;
    [SerializeField]
    private float mouseSensitivity;
    [SerializeField]
    private int maxVitality;

    private Rigidbody rb;
    private Vector2 camRotation;
    private Vector2 camVelocity;
    private bool inputPressed;
    private bool grounded;
    private bool move;
    private float boostSpeed;
    private Vector3 velocity;
    private Vector3 lastPosition;
    private AnimationController animationController;
    private RaceProgression raceProgression;

    private bool stop => IsLocked || IsDigging;
    internal bool IsLocked { get; set; }
    internal bool IsDigging { get; set; }
    internal bool IsBoosted { get; set; }

    internal int vitality;
    internal int mineDepth;
    internal Vector3 frameDelta;
    internal PlayerState state = new PlayerState();

    /// <summary>
    /// The player's progress and the game's one coin balance.
    /// </summary>
    internal class PlayerState
    {
        internal int coins;
        internal int level;
        internal int nuggets;
    }

    /// <summary>
    /// Caches the rigidbody, seeds the camera yaw and pitch from the current rotation, and finds
    /// the camera rig. Camera.main must sit under a parent that has a CameraFollow component.
    /// </summary>
    protected void Awake()
    {

        rb = this.GetComponent<Rigidbody>();
        if (rb == null)
            Debug.LogWarning("Player Controller should have a rigidbody");

        camRotation = new Vector2();
        // The euler axes are swapped on purpose: camRotation.x holds the yaw (euler y) and
        // camRotation.y holds the pitch (euler x).
        camRotation.y = transform.rotation.eulerAngles.x;
        camRotation.x = transform.rotation.eulerAngles.y;

        InitUnit();

        camFollower = Camera.main.transform.parent.GetComponent<CameraFollow>();

        mainCamera = camFollower.GetComponentInChildren<Camera>();
        // touchMask on the follower is a layer index, and the shift turns it into a mask. For
        // example, layer 5 gives 32.
        touchMask = 1 << camFollower.touchMask;

        // The pivot and the camera get the same offset, so the pivot starts where the camera
        // expects it.
        pivot.localPosition = followOffset;
        camFollower.offset = followOffset;
        camFollower.target = transform;

        pivotPosition = pivot.localPosition;
        // Both directions start equal, so the first blend in Move has a zero delta.
        newDirection = transform.forward;
        oldDirection = newDirection;

    }

    private void Start()
    {
        InitStates();
    }

    protected void OnEnable()
    {
        base.OnEnable();

        // A new InputController is created on every enable; OnDisable detaches the touch handlers
        // and disables it again.
        InputController.track += OnTrack;
        input = new InputController();
        input.Enable();
        input.Player.Touch.started += TouchOn;
        input.Player.Touch.canceled += TouchOff;
    }

    protected void OnDisable()
    {
        input.Player.Touch.started -= TouchOn;
        input.Player.Touch.canceled -= TouchOff;
        input.Disable();

        InputController.track -= OnTrack;
        base.OnDisable();

    }

    //event handlers are called when the touch state happens, so we don't have to read the buttons data directly
    private void TouchOn(InputAction.CallbackContext ctx)
    {

        // The screen position is read only when a touch starts and is kept until the next touch.
        screenPosition = ctx.ReadValue<Vector2>();
        inputPressed = true;
    }

    private void TouchOff(InputAction.CallbackContext ctx)
    {
        inputPressed = false;
    }

    internal override void Move(float deltaTime, Plane[] planes)
    {
        // Movement is skipped entirely while the center of attraction is inactive.
        if (!centerOfAttraction.gameObject.activeInHierarchy)
            return;

        //checks if the unit is on the ground
        grounded = Physics.CheckSphere(transform.position, 0.2f, 1 << 3);
        stepDirection += Time.deltaTime;

        Vector2 movement = GetInputVector(screenPosition);

        movement = movement.normalized;

        float delta = newDirection.z - oldDirection.z;

        // This blends oldDirection.z linearly toward newDirection.z over directionShiftTime, then
        // snaps. With delta 1, 0.2 s and a 0.02 s frame, it moves 0.1 per frame.
        if (stepDirection < directionShiftTime)
            oldDirection.z += (delta / directionShiftTime) * Time.deltaTime;
        else
            oldDirection.z = newDirection.z;


        // svelocity is reset every frame, so the damping never carries speed between frames.
        float svelocity = 0;
        camRotation.x += movement.x * mouseSensitivity;
        // While stopped, the heading eases toward oldDirection instead of newDirection.
        camRotation.x = Mathf.SmoothDampAngle(camRotation.x, Quaternion.LookRotation(stop ? oldDirection : newDirection).eulerAngles.y, ref svelocity, directionShiftTime, Mathf.Infinity, Time.smoothDeltaTime);

        camVelocity = Vector2.zero;

        newDirection = (Quaternion.Euler(0, camRotation.x, 0) * Vector3.forward).normalized;

        Magnetism(deltaTime);

        bool wasMoving = move;
        // Comparing against the previous value makes the animation and sound change only once per
        // start or stop.
        move = inputPressed && !stop;

        // Being boosted adds 10 on top of the BoostValue stat.
        boostSpeed = Stats.Get(Enums.Stat.BoostValue).Get() + (IsBoosted ? 10 : 0);

        if (move != wasMoving)
        {
            if (move)
            {
                PlayAnimation(AnimationController.Animations.Running);
                PlaySound(AnimationController.Animations.Running, true);
            }
            else
            {
                PlayAnimation(AnimationController.Animations.Idle);
                PlaySound(AnimationController.Animations.Idle, true);
            }
        }

        // The rigidbody's vertical speed is kept, so gravity and falling are not overwritten.
        velocity.y = rb.velocity.y;

        rb.velocity = velocity;

        animationController.VelocityX = velocity.x;
        animationController.VelocityZ = velocity.z;

        raceProgression.OnUpdate(deltaTime);
        Pivot();

    }

    internal List<Nugget> GetNuggets(int count)
    {
        return new List<Nugget>();
    }

    internal void YieldFocus(Transform tr)
    {
        camFollower.target = tr;
    }

    internal void RecoverFocus()
    {
        camFollower.target = transform;
    }

    private void InitUnit()
    {
        trans = transform;
        body = rb;
        animationController = new AnimationController(animator);
        raceProgression = new RaceProgression();
    }

    private void InitStates()
    {
        IsLocked = false;
        IsDigging = false;
        move = false;
        PlayAnimation(AnimationController.Animations.Idle);
    }

    /// <summary>
    /// The touch's offset from the screen centre, in screen heights.
    /// </summary>
    private Vector2 GetInputVector(Vector2 position)
    {
        return (position - new Vector2(Screen.width, Screen.height) * 0.5f) / Screen.height;
    }

    /// <summary>
    /// Pulls the player along its heading while the touch is held, and holds it still otherwise.
    /// </summary>
    private void Magnetism(float deltaTime)
    {
        velocity = (inputPressed && !stop) ? newDirection * (walkSpeed + boostSpeed) : Vector3.zero;
    }

    /// <summary>
    /// Turns the player to its heading, eases the camera pivot back to its place and keeps the
    /// frame's movement.
    /// </summary>
    private void Pivot()
    {
        if (move)
            transform.rotation = Quaternion.LookRotation(newDirection);
        pivot.localPosition = Vector3.Lerp(pivot.localPosition, pivotPosition, Mathf.Clamp01(Time.deltaTime / pivotShiftTime));
        frameDelta = transform.position - lastPosition;
        lastPosition = transform.position;
    }

    private void PlayAnimation(AnimationController.Animations animation)
    {
        animationController.Play(animation);
    }

    /// <summary>
    /// The running sound loops while the player runs; any other animation stops it.
    /// </summary>
    private void PlaySound(AnimationController.Animations animation, bool loop)
    {
        AudioSource source = GetComponent<AudioSource>();
        if (source == null)
            return;
        source.loop = loop;
        if (animation == AnimationController.Animations.Running)
            source.Play();
        else
            source.Stop();
    }

    private void OnTrack()
    {
    }

    /// <summary>
    /// A nugget sells for its value once the player's vitality is full; until then it is worth
    /// nothing in coins and is taken as vitality.
    /// </summary>
    internal float SellValue(int value)
    {
        return vitality >= maxVitality ? value : 0f;
    }

    internal void IncreaseVitality(int amount)
    {
        vitality = Mathf.Min(maxVitality, vitality + amount);
    }

    /// <summary>
    /// A new game: level, nuggets and vitality start over; the coins are the coin file's.
    /// </summary>
    internal void ResetToDefaults()
    {
        state.level = 0;
        state.nuggets = 0;
        vitality = 0;
    }

    /// <summary>
    /// Takes the level and nuggets of the level file just read.
    /// </summary>
    internal void ResetToSave()
    {
        state.level = SaveLoad.gameData.playerLevel;
        state.nuggets = SaveLoad.gameData.nuggetCount;
    }

    /// <summary>
    /// This only acts while locked. Clearing grounded means the next Move recomputes it.
    /// </summary>
    internal override void Unlock()
    {
        if (IsLocked)
        {
            IsLocked = false;
            IsDigging = false;
            grounded = false;
        }
    }

}
