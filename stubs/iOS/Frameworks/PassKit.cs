// Stands in for Xamarin.iOS PassKit: a pass is read from its .pkpass archive (the pass.json inside gives its type
// identifier and serial number), the wallet is a library kept in memory, and the add-passes screen adds its passes
// to the wallet when the host says the user tapped Add.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.Json;
using CoreGraphics;
using Foundation;
using UIKit;

namespace PassKit
{
    public enum PKAddPassButtonStyle : long
    {
        Black,
        BlackOutline,
    }

    public partial class PKPass : NSObject
    {
        public PKPass()
        {
        }

        public PKPass(NSData data, out NSError error)
        {
            error = null;
            try
            {
                using var zip = new ZipArchive(data.AsStream(), ZipArchiveMode.Read);
                // Only pass.json is read; the signature and manifest are not checked, so an
                // unsigned archive loads here, where PassKit rejects it.
                var entry = zip.GetEntry("pass.json") ?? throw new InvalidDataException("no pass.json");
                using var json = JsonDocument.Parse(entry.Open());
                PassTypeIdentifier = json.RootElement.TryGetProperty("passTypeIdentifier", out var type) ? type.GetString() : null;
                SerialNumber = json.RootElement.TryGetProperty("serialNumber", out var serial) ? serial.GetString() : null;
                OrganizationName = json.RootElement.TryGetProperty("organizationName", out var organization) ? organization.GetString() : null;
                LocalizedDescription = json.RootElement.TryGetProperty("description", out var description) ? description.GetString() : null;
            }
            catch (Exception e) when (e is InvalidDataException || e is JsonException)
            {
                error = new NSError(new NSString("PKPassKitErrorDomain"), 1,
                    new NSDictionary(NSError.LocalizedDescriptionKey, new NSString("The pass is invalid.")));
            }
        }

        public string PassTypeIdentifier { get; private set; }
        public string SerialNumber { get; private set; }
        public string OrganizationName { get; private set; }
        public string LocalizedDescription { get; private set; }

        internal bool SameAs(PKPass other) => other != null && other.PassTypeIdentifier == PassTypeIdentifier && other.SerialNumber == SerialNumber;
    }

    public partial class PKPassLibrary : NSObject
    {
        static readonly List<PKPass> Wallet = new List<PKPass>();

        public static bool IsAvailable => true;

        public bool Contains(PKPass pass)
        {
            lock (Wallet)
                return Wallet.Any(p => p.SameAs(pass));
        }

        public PKPass GetPass(string identifier, string serialNumber)
        {
            lock (Wallet)
                return Wallet.FirstOrDefault(p => p.PassTypeIdentifier == identifier && p.SerialNumber == serialNumber);
        }

        public PKPass[] GetPasses()
        {
            lock (Wallet)
                return Wallet.ToArray();
        }

        internal static void Add(PKPass pass)
        {
            lock (Wallet)
            {
                Wallet.RemoveAll(p => p.SameAs(pass));
                Wallet.Add(pass);
            }
        }
    }

    public partial class PKAddPassButton : UIButton
    {
        public PKAddPassButton(PKAddPassButtonStyle style) : base(UIButtonType.Custom)
        {
            AddPassButtonStyle = style;
        }

        public virtual PKAddPassButtonStyle AddPassButtonStyle { get; set; }
    }

    public partial class PKAddPassesViewController : UIViewController
    {
        readonly PKPass[] _passes;

        public PKAddPassesViewController(PKPass pass)
        {
            _passes = pass == null ? Array.Empty<PKPass>() : new[] { pass };
        }

        public PKAddPassesViewController(PKPass[] passes)
        {
            _passes = passes ?? Array.Empty<PKPass>();
        }

        public static bool CanAddPasses => true;

        public event EventHandler Finished;

        // The user taps Add (or Cancel), as the host delivers it; the screen goes away.
        public virtual void Finish(bool add)
        {
            if (add)
                foreach (var pass in _passes.Where(p => p.PassTypeIdentifier != null))
                    PKPassLibrary.Add(pass);
            // The screen dismisses itself here; with PassKit the app dismisses it once told the
            // user finished.
            DismissViewController(true, null);
            Finished?.Invoke(this, EventArgs.Empty);
        }
    }
}
