/*
 * Abstract MonoBehaviour base for something paid for in parts. cost and payed are serialized
 * counters, Pay adds to payed, and debt is computed on each read as cost minus payed. upgradePrice
 * asks a PriceModelSO asset for a price built from basePrice and the current level. Subclasses
 * must implement Unlock and may override Upgrade.
 */
using UnityEngine; 

/// <summary>
/// The class is abstract, so only a subclass that implements Unlock can be added as a component.
/// </summary>
[Il2CppDummyDll.TokenAttribute(Token = "0x2000071")]
public abstract class Unlockable : UnityEngine.MonoBehaviour
{
    // Fields
    [Il2CppDummyDll.TokenAttribute(Token = "0x400036A")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC")]
    [UnityEngine.SerializeField]
    [Il2CppDummyDll.AttributeAttribute(Name = "HeaderAttribute", RVA = "0x21E7F8", Offset = "0x21E7F8")]
    internal int cost;
    
    /// <summary>
    /// payed is raised by Pay and read by debt. It is serialized, so a scene or prefab can start
    /// with part of the cost already paid.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400036B")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
    [UnityEngine.SerializeField]
    internal int payed;
    
    /// <summary>
    /// basePrice is read only by upgradePrice, which passes it to the price model together with
    /// level.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400036C")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
    [Il2CppDummyDll.AttributeAttribute(Name = "HeaderAttribute", RVA = "0x21E850", Offset = "0x21E850")]
    [UnityEngine.SerializeField]
    private int basePrice;
    
    /// <summary>
    /// level is protected and serialized, so subclasses can change it, and its current value feeds
    /// each upgradePrice read.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400036D")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
    [UnityEngine.SerializeField]
    [Il2CppDummyDll.AttributeAttribute(Name = "ReadOnly", RVA = "0x21E898", Offset = "0x21E898")]
    protected int level;
    
    /// <summary>
    /// upgradePrice calls this asset on every read, so it needs an asset assigned before
    /// upgradePrice is first used.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x400036E")]
    [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x1C")]
    [UnityEngine.SerializeField]
    private PriceModelSO priceModel;
    
    // Properties
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000058")]
    internal int debt
    {
        // debt is read-only with no setter, so it can only change through the fields it is
        // computed from: what is still owed of the cost.
        [Il2CppDummyDll.TokenAttribute(Token = "0x600052C")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0x50BD3C", Offset = "0x50BD3C", VA = "0x50BD3C")]
        get
        {
            // For example, cost 100 and payed 30 give 70. Nothing clamps the result, so with payed
            // at 110 debt is -10.
            return cost - payed;
        }
    }
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x17000059")]
    internal int upgradePrice
    {
        // Nothing is cached, so each read calls the model again with the current level, and a
        // change to level shows on the very next read.
        [Il2CppDummyDll.TokenAttribute(Token = "0x600052D")]
        [Il2CppDummyDll.AddressAttribute(RVA = "0x50BD4C", Offset = "0x50BD4C", VA = "0x50BD4C")]
        get
        {
            return priceModel.GetPrice(basePrice, level);
        }
    }
    
    // Methods
    
    [Il2CppDummyDll.TokenAttribute(Token = "0x6000530")]
    internal abstract void Unlock();
    
    /// <summary>
    /// Pay only adds and does not call Unlock. There is no check against cost or on the sign of
    /// amount: Pay(-5) lowers payed by 5 and raises debt by 5, and payed can end up above cost.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600052E")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50BD80", Offset = "0x50BD80", VA = "0x50BD80")]
    internal void Pay(int amount) { payed += amount; }
    
    /// <summary>
    /// Upgrade is virtual, so subclasses may override it, and it is internal, so only code in this
    /// assembly can call it.
    /// </summary>
    [Il2CppDummyDll.TokenAttribute(Token = "0x600052F")]
    [Il2CppDummyDll.AddressAttribute(RVA = "0x50BD9C", Offset = "0x50BD9C", VA = "0x50BD9C", Slot = "4")]
    internal virtual void Upgrade() { }
}
