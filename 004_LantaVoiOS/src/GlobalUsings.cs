// Stands in for the nfloat alias that Xamarin.iOS gives every file of an iOS app: the native-sized
// float of CoreGraphics.
global using nfloat = System.Runtime.InteropServices.NFloat;
