/*
 * Prints each change notification to the console, then assigns globals and forces notifications to
 * exercise them.
 */
using System;
using GlobalVariablesNamespace;

GlobalVariables.SubscribeToPropertyChanged((name, value) => Console.WriteLine($"{name} = {value}"));
GlobalVariables.varCorreo = "ana@example.com";
GlobalVariables.varProvincia = "Lima";
GlobalVariables.varApellido = "Torres";
GlobalVariables.varExisteProvincia = true;
// Same value again; the tests expect no output here.
GlobalVariables.varProvincia = "Lima";
GlobalVariables.ForceNotifyPropertyChanged("varApellido");
GlobalVariables.ForceNotifyPropertyChanged("noSuchName");
