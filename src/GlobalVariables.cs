/*
 * Holds shared static state that any code can read or set, and broadcasts changes to subscribers.
 * Each property setter passes the new value through SetIfChanged and raises PropertyChanged with
 * the property's name and new value only when the stored field actually changed. Callbacks attach
 * through the subscribe methods, and ForceNotifyPropertyChanged re-sends a property's current
 * value on demand.
 */
using System;

namespace GlobalVariablesNamespace;

public static class GlobalVariables
{
    private static string _varCorreo;
    /// <summary>
    /// Assigning the same string twice fires the event only the first time.
    /// </summary>
    public static string varCorreo { get => _varCorreo; set { if (SetIfChanged(value, ref _varCorreo)) { PropertyChanged?.Invoke("varCorreo", value); } } }
    private static string _varProvincia;
    public static string varProvincia { get => _varProvincia; set { if (SetIfChanged(value, ref _varProvincia)) { PropertyChanged?.Invoke("varProvincia", value); } } }
    private static string _varApellido;
    public static string varApellido { get => _varApellido; set { if (SetIfChanged(value, ref _varApellido)) { PropertyChanged?.Invoke("varApellido", value); } } }
    private static bool _varExisteProvincia;
    public static bool varExisteProvincia { get => _varExisteProvincia; set { if (SetIfChanged(value, ref _varExisteProvincia)) { PropertyChanged?.Invoke("varExisteProvincia", value); } } }

    /// <summary>
    /// Compares the incoming value with the stored field; returns true only when the field was
    /// overwritten.
    /// </summary>
    internal static bool SetIfChanged<T>(T value, ref T field)
    {
        // For value types such as bool, value is never null, so the comparison goes straight to
        // Equals.
        if (value == null && field == null)
        {
            return false;
        }

        if (value == null && field != null)
        {
            // Clearing a set field to null counts as a change and notifies subscribers.
            field = default(T);
            return true;
        }

        // Reaching here means value is non-null, so calling Equals on it cannot throw.
        if (!value.Equals(field))
        {
            field = value;
            return true;
        }

        return false;
    }

    internal static void SubscribeToPropertyChanged(Action<string, object> callback)
    {
        // Subscribing the same callback again replaces it, so each change reaches it once.
        PropertyChanged -= callback.Invoke;
        PropertyChanged += callback.Invoke;
    }

    internal static void UnsubscribeFromPropertyChanged(Action<string, object> callback)
    {
        PropertyChanged -= callback.Invoke;
    }

    internal static void ForceNotifyPropertyChanged(string propertyName)
    {
        // An unknown or non-public name yields null, and then nothing is sent.
        var pi = typeof(GlobalVariables).GetProperty(propertyName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
        if (pi != null && PropertyChanged != null)
            PropertyChanged(propertyName, pi.GetValue(null));
    }

    private static event PropertyChangedHandler PropertyChanged;
    private delegate void PropertyChangedHandler(string propertyName, object propertyValue);
}
