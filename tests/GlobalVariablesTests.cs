/*
 * Tests GlobalVariables through its static API: stored values, notifications only on real changes,
 * one call per subscribed callback, and forced notifications limited to public static properties.
 * The state is static, so each test assigns the properties it watches before subscribing.
 */
using System;
using System.Collections.Generic;
using GlobalVariablesNamespace;
using Xunit;

public class GlobalVariablesTests
{
    /// <summary>
    /// Records each later notification as a name and value pair; the callback is never
    /// unsubscribed.
    /// </summary>
    private static List<(string, object)> Subscribe()
    {
        var heard = new List<(string, object)>();
        GlobalVariables.SubscribeToPropertyChanged((name, value) => heard.Add((name, value)));
        return heard;
    }

    [Fact]
    public void StoresAndNotifiesOnlyRealChanges()
    {
        // Reset before subscribing, so the reset itself is not recorded.
        GlobalVariables.varProvincia = null;
        GlobalVariables.varExisteProvincia = false;
        var heard = Subscribe();

        GlobalVariables.varProvincia = "Lima";
        GlobalVariables.varProvincia = "Lima";
        Assert.Equal("Lima", GlobalVariables.varProvincia);
        GlobalVariables.varProvincia = null;
        GlobalVariables.varProvincia = null;
        Assert.Null(GlobalVariables.varProvincia);
        GlobalVariables.varExisteProvincia = true;
        GlobalVariables.varExisteProvincia = true;
        Assert.True(GlobalVariables.varExisteProvincia);

        // Repeated assignments of the same value, null included, are expected to add no entry.
        Assert.Equal(new List<(string, object)>
        {
            ("varProvincia", "Lima"), ("varProvincia", null), ("varExisteProvincia", true)
        }, heard);
    }

    [Fact]
    public void SubscribesEachCallbackOnceUntilUnsubscribed()
    {
        GlobalVariables.varApellido = null;
        var heard = new List<object>();
        Action<string, object> callback = (name, value) => heard.Add(value);
        GlobalVariables.SubscribeToPropertyChanged(callback);
        // Same delegate twice; the assertion expects only one call for the change.
        GlobalVariables.SubscribeToPropertyChanged(callback);

        GlobalVariables.varApellido = "Torres";
        GlobalVariables.UnsubscribeFromPropertyChanged(callback);
        GlobalVariables.varApellido = "Ruiz";

        Assert.Equal(new List<object> { "Torres" }, heard);
    }

    [Fact]
    public void ForcesOnlyPublicStaticProperties()
    {
        GlobalVariables.varCorreo = "ana@example.com";
        var heard = Subscribe();

        GlobalVariables.ForceNotifyPropertyChanged("varCorreo");
        // Neither this name nor the unknown one below should produce a notification.
        GlobalVariables.ForceNotifyPropertyChanged("_varCorreo");
        GlobalVariables.ForceNotifyPropertyChanged("noSuchName");

        Assert.Equal(new List<(string, object)> { ("varCorreo", "ana@example.com") }, heard);
    }
}
