// PaddedButton's button types, named without the class as the screens name them.
global using PaddedButtonType = PrisaLix.Mobile.iOS.Views.Custom.PaddedButton.PaddedButtonType;
