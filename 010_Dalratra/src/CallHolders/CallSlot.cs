// The shared pattern of the call holders (CommandHolder, TemplateEngine, ... in this folder): the program calls a member
// through a holder, `Holder.Op(args, Holder.Slot)`, and the slot names the member or the operation. Written from the call
// sites; see README, "010 Dalratra".
using System;
using System.Globalization;
using System.Reflection;

// The holders are internal to Dalratra; their tests reach them too.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CallHolders.Tests")]

/// <summary>
/// One slot of a call holder: what a holder call does with its arguments. The first argument is the target of a
/// member slot (Set, Get, Call, Event); an operation slot (Of) gets all the arguments. R is what the call gives back.
/// </summary>
public sealed class CallSlot<R>
{
    /// <summary>The member or operation this slot stands for (for reading and for errors).</summary>
    public readonly string Member;
    private readonly Func<object[], object> body;

    private CallSlot(string member, Func<object[], object> body) { Member = member; this.body = body; }

    /// <summary>Sets the target's property (or field) named member to the value.</summary>
    public static CallSlot<R> Set(string member)
    { return new CallSlot<R>(member, a => { CallMembers.SetValue(a[0], member, a[1]); return null; }); }

    /// <summary>Reads the target's property (or field) named member; with more arguments, its indexer.</summary>
    public static CallSlot<R> Get(string member)
    { return new CallSlot<R>(member, a => CallMembers.GetValue(a[0], member, CallMembers.Rest(a))); }

    /// <summary>Calls the target's method named member with the other arguments.</summary>
    public static CallSlot<R> Call(string member)
    { return new CallSlot<R>(member, a => CallMembers.Invoke(a[0], member, CallMembers.Rest(a))); }

    /// <summary>Adds the handler (second argument) to the target's event named member.</summary>
    public static CallSlot<R> Event(string member)
    { return new CallSlot<R>(member, a => { CallMembers.AddHandler(a[0], member, (Delegate)a[1]); return null; }); }

    /// <summary>Runs an operation on all the arguments.</summary>
    public static CallSlot<R> Of(string member, Func<object[], object> operation) { return new CallSlot<R>(member, operation); }

    /// <summary>A slot that nothing at its call sites identifies: the call does nothing and gives back the default.</summary>
    public static CallSlot<R> None() { return new CallSlot<R>(null, a => null); }

    public R Run(params object[] args)
    {
        object v = body(args);
        if (v is R r) return r;
        if (v == null || v is DBNull && typeof(R) != typeof(object)) return default(R);
        Type t = Nullable.GetUnderlyingType(typeof(R)) ?? typeof(R);
        if (t.IsEnum) return (R)Enum.ToObject(t, v);
        if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return (R)Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        return (R)v;
    }
}

/// <summary>Reaches members by name on the target's own type (the holders' targets are of many types).</summary>
internal static class CallMembers
{
    private const BindingFlags Instance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    internal static object[] Rest(object[] a)
    {
        var rest = new object[a.Length - 1];
        Array.Copy(a, 1, rest, 0, rest.Length);
        return rest;
    }

    // The most derived declaration wins, as a property hidden with `new` is what the caller's type shows.
    private static PropertyInfo Property(Type t, string name)
    {
        for (; t != null; t = t.BaseType)
        {
            var p = t.GetProperty(name, Instance | BindingFlags.DeclaredOnly);
            if (p != null) return p;
        }
        return null;
    }

    internal static void SetValue(object target, string name, object value)
    {
        Type t = target.GetType();
        var p = Property(t, name);
        if (p != null) { p.SetValue(target, Fit(value, p.PropertyType), null); return; }
        var f = t.GetField(name, Instance);
        if (f == null) throw new MissingMemberException(t.FullName, name);
        f.SetValue(target, Fit(value, f.FieldType));
    }

    internal static object GetValue(object target, string name, object[] index)
    {
        Type t = target.GetType();
        if (index.Length > 0)
            return t.InvokeMember(name, Instance | BindingFlags.GetProperty, null, target, index, CultureInfo.InvariantCulture);
        var p = Property(t, name);
        if (p != null) return p.GetValue(target, null);
        var f = t.GetField(name, Instance);
        if (f == null) throw new MissingMemberException(t.FullName, name);
        return f.GetValue(target);
    }

    internal static object Invoke(object target, string name, object[] args)
    {
        return target.GetType().InvokeMember(name, Instance | BindingFlags.InvokeMethod, null, target, args, CultureInfo.InvariantCulture);
    }

    internal static void AddHandler(object target, string name, Delegate handler)
    {
        var e = target.GetType().GetEvent(name, Instance);
        if (e == null) throw new MissingMemberException(target.GetType().FullName, name);
        // A method group handed over as an object comes as an Action; the event takes its own handler type.
        if (!e.EventHandlerType.IsInstanceOfType(handler)) handler = Delegate.CreateDelegate(e.EventHandlerType, handler.Target, handler.Method);
        e.AddEventHandler(target, handler);
    }

    private static object Fit(object value, Type type)
    {
        if (value == null || type.IsInstanceOfType(value)) return value;
        Type t = Nullable.GetUnderlyingType(type) ?? type;
        if (t.IsEnum) return Enum.ToObject(t, value);
        if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        return value;
    }
}
