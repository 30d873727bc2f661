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

        mainCamera = camFollower.GetComponent<Camera>();
        // touchMask on the follower is a layer index, and the shift turns it into a mask. For
        // example, layer 5 gives 32.
        touchMask = 1 << camFollower.touchMask;

        // The pivot and the camera get the same offset, so the pivot starts where the camera
        // expects it.
        pivot.localPosition = followOffset;
        camFollower.offset = followOffset;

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

        // A new InputController is created on every enable, and the touch handlers are detached
        // again in OnDisable.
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

        InputController.track -= OnTrack;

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
        camRotation.x = Mathf.SmoothDampAngle(camRotation.x, Quaternion.Euler(stop ? oldDirection : newDirection).eulerAngles.y, ref svelocity, directionShiftTime, Mathf.Infinity, Time.smoothDeltaTime);

        camVelocity = Vector2.zero;

        newDirection = (Quaternion.Euler(0, camRotation.x, 0) * Vector3.forward).normalized;

        Magnetism(deltaTime);

        bool old = move;
        // Comparing against the previous value makes the animation and sound change only once per
        // start or stop.
        move = inputPressed && !stop;

        // Being boosted adds 10 on top of the BoostValue stat.
        float boost = IsBoosted ? 1 : 0;
        boostSpeed = Stats.Get(Enums.Stat.BoostValue).Get() + boost * 10;

        if (move != old)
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

        manimator.VelocityX = velocity.x;
        manimator.VelocityZ = velocity.z;

        raceProgression.OnUpdate(deltaTime);
        Pivot();

    }

    internal List<Nugget> GetNuggets(int count)
    {
        List<Nugget> nuggets = new List<Nugget>();
        return nuggets;
    }

    internal void YieldFocus(Transform tr)
    {
        camFollower.target = tr;
    }

    internal void RecoverFocus()
    {
        camFollower.target = transform;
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
