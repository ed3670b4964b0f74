// Plays the browser's Silverlight plug-in: creates the application and hands it to the Silverlight stand-in.
System.Windows.Application.Start(new BindingToDictionary.App());
