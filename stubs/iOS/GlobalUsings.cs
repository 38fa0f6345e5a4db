// Stands in for the nfloat alias that Xamarin.iOS gives every file: the native-sized float of CoreGraphics.
global using nfloat = System.Runtime.InteropServices.NFloat;
