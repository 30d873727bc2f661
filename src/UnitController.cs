/*
 * Abstract base for units that keeps each enabled instance known to Level: OnEnable calls
 * Level.RegisterUnit and OnDisable calls Level.UnregisterUnit. It builds on Unlockable's cost,
 * payment and level, and adds per-instance settings from the Inspector for speed, detector,
 * collector, shovel and basket. It also holds runtime state for climbing, route position, work and
 * carried nuggets. Subclasses in this assembly supply the frame step through the abstract
 * Move(float, Plane[]). The nested serializable DataFile groups much of that runtime state
 * together with the inherited payed and level values.
 */
using System.Collections; 
using System.Collections.Generic; 
using System.IO; 
using System.Runtime.Serialization.Formatters.Binary; 
using UnityEngine; 

/// <summary>
/// Abstract, and it leaves both its own Move and Unlockable's Unlock unimplemented, so only a
/// subclass that implements both can be added to a GameObject.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x200006B")]
public abstract class UnitController : Unlockable
{
    // Fields
    [Il2CppDummyDll.TokenAttribute(Token = "0x400031C")]
    protected const float fallDistance = 0.91f;
    
    /// <summary>
    /// climbAnimSpeed and fallDistance are protected const. The compiler copies their values into
    /// each subclass method that reads them, so changing either one means recompiling those
    /// subclasses. Unlike the serialized fields, they cannot differ between instances.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400031D")]
    protected const float climbAnimSpeed = 4f;
    
    /// <summary>
    /// The private time and threshold constants from here down are the same for every unit and are
    /// visible only inside this class. Unlike walkSpeed or climbSpeed, no prefab or scene can
    /// change them.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400031E")]
    private const float ladderEngageTime = 0.2f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400031F")]
    private const float collectTime = 0.2f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000320")]
    private const float walkShovelTime = 0.25f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000321")]
    private const float minLadderUpAngle = 0.98f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000322")]
    private const float minLadderDnAngle = 0.25f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000323")]
    private const float climbStopTime = 0.5f;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000324")]
    private const float turnTime = 0.05f;
    
    /// <summary>
    /// id is serialized, so each instance's value comes from its scene or prefab data. Because it
    /// is internal, any class in the assembly can also read or overwrite it at runtime.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000325")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
    [Il2CppDummyDll.AttributeAttribute(Name = "HeaderAttribute", RVA = "0x21E668", Offset = "0x21E668")]
    [UnityEngine.SerializeField]
    internal int id;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000326")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
    [UnityEngine.SerializeField]
    private bool keepShovelVisible;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000327")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x25")]
    [UnityEngine.SerializeField]
    private bool hideBasket;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000328")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x26")]
    [UnityEngine.SerializeField]
    private bool dropNuggets;
    
    /// <summary>
    /// walkSpeed and climbSpeed are set per instance in the Inspector and are protected, so
    /// subclass Move implementations can read them directly.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000329")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
    [UnityEngine.SerializeField]
    protected float walkSpeed;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
    [UnityEngine.SerializeField]
    protected float climbSpeed;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
    [UnityEngine.SerializeField]
    private UnityEngine.Vector3 detectorPosition;
    
    /// <summary>
    /// detectorRadius is internal, so other classes in the assembly can read it, while
    /// detectorPosition next to it stays private.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x3C")]
    [UnityEngine.SerializeField]
    internal float detectorRadius;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
    [UnityEngine.SerializeField]
    private int collectorGridX;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
    [UnityEngine.SerializeField]
    private int collectorGridZ;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400032F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
    [Il2CppDummyDll.AttributeAttribute(Name = "HeaderAttribute", RVA = "0x21E740", Offset = "0x21E740")]
    [UnityEngine.SerializeField]
    protected UnityEngine.Animator animator;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000330")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4C")]
    [UnityEngine.SerializeField]
    private UnityEngine.Transform detectorBase;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000331")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
    [UnityEngine.SerializeField]
    private UnityEngine.Transform collector;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000332")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
    [UnityEngine.SerializeField]
    private UnityEngine.Transform collectPoint;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000333")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
    [UnityEngine.SerializeField]
    private UnityEngine.GameObject shovel;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000334")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x5C")]
    [UnityEngine.SerializeField]
    internal UnityEngine.GameObject basket;
    
    /// <summary>
    /// trans, body and collider are neither public nor marked SerializeField, so Unity stores no
    /// value for them. On each new instance they start null until code running at runtime assigns
    /// them.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000337")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
    protected UnityEngine.Transform trans;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000338")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x6C")]
    protected UnityEngine.Rigidbody body;
    
    /// <summary>
    /// ladder, climb, climbStoped, climbPointUp, climbPointDown, working, way, wayPoint and
    /// exitDistance each have a field with the same name and type in DataFile.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000339")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
    protected int ladder;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x74")]
    protected bool climb;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x75")]
    protected bool climbStoped;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x76")]
    protected bool touch;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x77")]
    protected bool working;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x78")]
    protected int way;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400033F")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x7C")]
    protected int wayPoint;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000340")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x80")]
    protected UnityEngine.Collider collider;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000341")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x84")]
    protected UnityEngine.Vector3 direction;
    
    /// <summary>
    /// The list is protected and has no SerializeField, so Unity does not persist its contents with
    /// the scene or prefab.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000342")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x90")]
    protected System.Collections.Generic.List<Nugget> nuggets;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000343")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x94")]
    protected float climbPointUp;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000344")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x98")]
    protected float climbPointDown;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000345")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x9C")]
    protected bool walking;
    
    /// <summary>
    /// obj has the same name as the object parameter of MidCollect and EndCollect, so inside those
    /// two methods obj means the argument.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000346")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA0")]
    private UnityEngine.GameObject obj;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000347")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA4")]
    private UnityEngine.Collider[] overlapped;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000348")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xA8")]
    private float shovelTime;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x4000349")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xAC")]
    private float exitDistance;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400034A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xB0")]
    private float digTime;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400034B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xB4")]
    private float collectY;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400034C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xB8")]
    private float collectZ;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400034D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xBC")]
    private int collectorLevelBalls;
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x400034E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC0")]
    private UnityEngine.Vector3 ladderAlignment;
    
    // Properties
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000053")]
    internal Vector3 forward
    {
        [Il2CppDummyDll.TokenAttribute(Token = "0x60004FE")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0x50911C", Offset = "0x50911C", VA = "0x50911C")]
        get
        {
            return default(Vector3);
        }
    }
    
    /// <summary>
    /// A protected internal getter can be read by any class in this assembly and by subclasses
    /// anywhere. The protected setter lets only this class and its subclasses change the value.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000054")]
    protected internal int collected { get; protected set; }
    
    /// <summary>
    /// effects has the same access as collected, and DataFile has a bool field with the same name.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000055")]
    protected internal bool effects { get; protected set; }
    
    // Methods
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000503")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x509184", Offset = "0x509184", VA = "0x509184")]
    protected void Awake() { }
    
    /// <summary>
    /// Unity calls OnEnable every time the component becomes enabled and active, including after a
    /// disable, so RegisterUnit runs once for each enable.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000504")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x509454", Offset = "0x509454", VA = "0x509454")]
    protected void OnEnable() { Level.RegisterUnit(this); }
    
    /// <summary>
    /// Unity also calls OnDisable just before an enabled component is destroyed, so every enable is
    /// matched by an UnregisterUnit call.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000505")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50945C", Offset = "0x50945C", VA = "0x50945C")]
    protected void OnDisable() { Level.UnregisterUnit(this); }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000506")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x509464", Offset = "0x509464", VA = "0x509464")]
    protected void Walk() { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000507")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x5094E8", Offset = "0x5094E8", VA = "0x5094E8")]
    protected void Stop() { }
    
    /// <summary>
    /// Because this method is internal abstract, only subclasses in this same assembly can override
    /// it. A call whose second argument is a bool binds to the protected overload below instead.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000508")]
    internal abstract void Move(float deltaTime, UnityEngine.Plane[] planes);
    
    /// <summary>
    /// This overload of Move is selected by its bool second argument. It is not virtual, so
    /// subclasses can call it but cannot replace it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000509")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50956C", Offset = "0x50956C", VA = "0x50956C")]
    protected bool Move(float deltaTime, bool retry)
    {
        return default(bool);
    }
    
    /// <summary>
    /// Both out parameters must be assigned on every return path, as C# requires of out parameters.
    /// Its parameter named direction hides the field of the same name, so inside this method the
    /// field can only be reached as this.direction.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x509D9C", Offset = "0x509D9C", VA = "0x509D9C")]
    private bool IsWall(float deltaTime, UnityEngine.Vector3 direction, out UnityEngine.Vector3 delta, out UnityEngine.Vector3 detector)
    {
        delta = default(UnityEngine.Vector3);
        detector = default(UnityEngine.Vector3);
        return default(bool);
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x509F78", Offset = "0x509F78", VA = "0x509F78")]
    internal void Dig() { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050C")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A020", Offset = "0x50A020", VA = "0x50A020")]
    protected void Tick(float deltaTime) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A0EC", Offset = "0x50A0EC", VA = "0x50A0EC")]
    internal void Ladder(float floorLevel, UnityEngine.Transform btmd, float exd) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050E")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A710", Offset = "0x50A710", VA = "0x50A710")]
    private void ClimbLadder() { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600050F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A860", Offset = "0x50A860", VA = "0x50A860")]
    private void EndClimb() { }
    
    /// <summary>
    /// This method is virtual, so a subclass may override it. It takes no argument, so its answer
    /// cannot depend on which Nugget is being offered.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000510")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A978", Offset = "0x50A978", VA = "0x50A978", Slot = "7")]
    internal virtual bool CanCollectNugget()
    {
        return default(bool);
    }
    
    /// <summary>
    /// CollectNugget is not virtual, so subclasses cannot override it. It takes the specific Nugget
    /// instance as its argument.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000511")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50A980", Offset = "0x50A980", VA = "0x50A980")]
    internal void CollectNugget(Nugget nugget) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000512")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50AEF4", Offset = "0x50AEF4", VA = "0x50AEF4")]
    private UnityEngine.Vector3 GetPosition(UnityEngine.Vector3 offset)
    {
        return default(Vector3);
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000513")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50AE24", Offset = "0x50AE24", VA = "0x50AE24")]
    private UnityEngine.Vector3 EndPoint(int num)
    {
        return default(Vector3);
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000514")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50AD98", Offset = "0x50AD98", VA = "0x50AD98")]
    private float EndX(int num)
    {
        return default(float);
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000515")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50AF58", Offset = "0x50AF58", VA = "0x50AF58")]
    private float EndY(int num)
    {
        return default(float);
    }
    
    /// <summary>
    /// MidCollect and EndCollect take their argument as object, so a caller can pass any reference.
    /// Inside them, the GameObject field obj is hidden and can only be reached as this.obj.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000516")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50AFD0", Offset = "0x50AFD0", VA = "0x50AFD0")]
    private void MidCollect(object obj) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000517")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B1E4", Offset = "0x50B1E4", VA = "0x50B1E4")]
    internal void EndCollect(object obj) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000518")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B2D4", Offset = "0x50B2D4", VA = "0x50B2D4")]
    internal void SellNuggets(UnityEngine.Vector3 point) { }
    
    /// <summary>
    /// LoadFromFile receives an existing BinaryFormatter and FileStream from its caller. It takes
    /// the same two argument types as SaveToFile.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000519")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B468", Offset = "0x50B468", VA = "0x50B468")]
    internal void LoadFromFile(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf, System.IO.FileStream file) { }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600051A")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B9AC", Offset = "0x50B9AC", VA = "0x50B9AC")]
    private void StopClimbing() { }
    
    /// <summary>
    /// Being protected virtual, StartWorking can be called only from this class and its subclasses,
    /// and subclasses may override it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600051B")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B9D8", Offset = "0x50B9D8", VA = "0x50B9D8", Slot = "8")]
    protected virtual void StartWorking() { }
    
    /// <summary>
    /// Ground returns IEnumerator, the type that Unity's StartCoroutine accepts to spread work over
    /// several frames.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600051C")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B928", Offset = "0x50B928", VA = "0x50B928")]
    private System.Collections.IEnumerator Ground()
    {
        return default(System.Collections.IEnumerator);
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x600051D")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50B9DC", Offset = "0x50B9DC", VA = "0x50B9DC")]
    internal void SaveToFile(System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf, System.IO.FileStream file) { }
    
    /// <summary>
    /// The constructor is protected, as the class is abstract. Unity creates MonoBehaviour
    /// components through AddComponent or by instantiating objects, not with new.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600051E")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50BD10", Offset = "0x50BD10", VA = "0x50BD10")]
    protected UnitController() { }
    
    /// <summary>
    /// BinaryFormatter requires the System.Serializable attribute and writes the type's full name
    /// and each field name into the stream. Renaming this class, or renaming or retyping any of its
    /// fields, stops data written earlier from reading back into the matching fields. It is
    /// private, so only UnitController code can create or read it.
    /// </summary>
    [System.Serializable]
    [Il2CppDummyDll.TokenAttribute(Token = "0x200006C")]
    private class DataFile
    {
        // Fields
        [Il2CppDummyDll.TokenAttribute(Token = "0x400034F")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
        internal float[] location;
        
        /// <summary>
        /// payed has the same name and type as Unlockable.payed.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000350")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
        internal int payed;
        
        /// <summary>
        /// The fields from here to wayPoint copy the controller's climbing, work and route field
        /// names and types one for one.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000351")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        internal int ladder;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000352")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
        internal bool climb;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000353")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x15")]
        internal bool climbStoped;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000354")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        internal float climbPointUp;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000355")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C")]
        internal float climbPointDown;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000356")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        internal float exitDistance;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000357")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
        internal bool working;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000358")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
        internal int way;
        
        [Il2CppDummyDll.TokenAttribute(Token = "0x4000359")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
        internal int wayPoint;
        
        /// <summary>
        /// effects matches the effects property on the controller, which has a protected setter.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x400035A")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
        internal bool effects;
        
        /// <summary>
        /// level has the same name and type as the protected level field in Unlockable.
        /// </summary>
        [Il2CppDummyDll.TokenAttribute(Token = "0x400035B")]
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x34")]
        internal int level;
    }
}
