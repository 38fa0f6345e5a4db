/*
 * Tells the interop type manager how to map Java class names in eight packages to managed types.
 * RegisterPackages passes the package prefixes together with one lookup function per package. When
 * a Java name in one of those packages needs a managed type, that package's function builds its
 * mapping table on first use and passes it to Lookup. Lookup asks TypeManager for the matching
 * managed name and loads the type with Type.GetType.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>Provides per-assembly Java -&gt; .NET type mappings.</summary>
	class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its package's lookup first runs. After that it holds that
		/// package's entries, each written as the Java name, a colon, then the managed type name.
		/// </summary>
		static string[] package_at_zalnelix_pelmerel_camera_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_barcode_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_document_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_energy_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_licenseplate_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_mrz_mappings;
		static string[] package_at_zalnelix_pelmerel_modules_ocr_mappings;
		static string[] package_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by index: the converter at each position serves the
			// package at the same position. Adding, removing or reordering a package means
			// changing both arrays together.
			TypeManager.RegisterPackages(
					new string[]{
						"at/zalnelix/pelmerel/camera",
						"at/zalnelix/pelmerel/modules/barcode",
						"at/zalnelix/pelmerel/modules/document",
						"at/zalnelix/pelmerel/modules/energy",
						"at/zalnelix/pelmerel/modules/licenseplate",
						"at/zalnelix/pelmerel/modules/mrz",
						"at/zalnelix/pelmerel/modules/ocr",
						"at/zalnelix/pelmerelxamarin/support/modules/licenseplate"
					}, new Converter<string, Type> []{
						lookup_at_zalnelix_pelmerel_camera_package,
						lookup_at_zalnelix_pelmerel_modules_barcode_package,
						lookup_at_zalnelix_pelmerel_modules_document_package,
						lookup_at_zalnelix_pelmerel_modules_energy_package,
						lookup_at_zalnelix_pelmerel_modules_licenseplate_package,
						lookup_at_zalnelix_pelmerel_modules_mrz_package,
						lookup_at_zalnelix_pelmerel_modules_ocr_package,
						lookup_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_package,
					}
			);
		}

		/// <summary>
		/// Returns null when the table has no entry for javaType, and also when Type.GetType cannot
		/// load the mapped name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string assemblyQualifiedName = TypeManager.LookupTypeMapping(mappings, javaType);
			
			// Without a mapping there is nothing to load, so null is returned at once.
			if (assemblyQualifiedName == null) {
				return null;
			}
			return System.Type.GetType (assemblyQualifiedName);
		}

		static Type lookup_at_zalnelix_pelmerel_camera_package (string klass)
		{
			// Built once and reused. For example, a request for the Java nested type
			// FlashControl$Mode resolves to the managed FlashControlMode.
			if (package_at_zalnelix_pelmerel_camera_mappings == null) {
				package_at_zalnelix_pelmerel_camera_mappings = new string[]{
					"at/zalnelix/pelmerel/camera/FlashControl$Mode:AT.Zalnelix.Pelmerel.Camera.FlashControlMode",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_camera_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_barcode_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_barcode_mappings == null) {
				// Nested Java types use '$' in the key; on the managed side they appear under
				// their outer type, as in NativeBarcodeScanView/BarcodeFormat.
				package_at_zalnelix_pelmerel_modules_barcode_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/barcode/BarcodeScanView:AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView",
					"at/zalnelix/pelmerel/modules/barcode/BarcodeScanView$BarcodeFormat:AT.Zalnelix.Pelmerel.Modules.Barcode.NativeBarcodeScanView/BarcodeFormat",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_barcode_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_document_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_document_mappings == null) {
				// Three entries: the scan view and two of its nested types, DocumentError and
				// DocumentRatio.
				package_at_zalnelix_pelmerel_modules_document_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/document/DocumentScanView:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView",
					"at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView/DocumentError",
					"at/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentRatio:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentScanView/DocumentRatio",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_document_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_energy_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_energy_mappings == null) {
				// The scan view and its nested ScanMode type, each mapped to a managed name under
				// NativeEnergyScanView.
				package_at_zalnelix_pelmerel_modules_energy_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/energy/EnergyScanView:AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView",
					"at/zalnelix/pelmerel/modules/energy/EnergyScanView$ScanMode:AT.Zalnelix.Pelmerel.Modules.Energy.NativeEnergyScanView/ScanMode",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_energy_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_licenseplate_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_licenseplate_mappings == null) {
				// Maps both the result class and the scan view; the scan view's managed name
				// carries the Native prefix.
				package_at_zalnelix_pelmerel_modules_licenseplate_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/licenseplate/LicensePlateResult:AT.Zalnelix.Pelmerel.Modules.LicensePlate.LicensePlateResult",
					"at/zalnelix/pelmerel/modules/licenseplate/LicensePlateScanView:AT.Zalnelix.Pelmerel.Modules.LicensePlate.NativeLicensePlateScanView",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_licenseplate_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_mrz_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_mrz_mappings == null) {
				// A single entry; any other Java name in this package finds no mapping and yields
				// null.
				package_at_zalnelix_pelmerel_modules_mrz_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/mrz/MrzScanView:AT.Zalnelix.Pelmerel.Modules.Mrz.NativeMrzScanView",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_mrz_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerel_modules_ocr_package (string klass)
		{
			if (package_at_zalnelix_pelmerel_modules_ocr_mappings == null) {
				// A single entry mapping the OCR scan view to its managed
				// NativePelmerelOcrScanView type.
				package_at_zalnelix_pelmerel_modules_ocr_mappings = new string[]{
					"at/zalnelix/pelmerel/modules/ocr/PelmerelOcrScanView:AT.Zalnelix.Pelmerel.Modules.Ocr.NativePelmerelOcrScanView",
				};
			}
			return Lookup (package_at_zalnelix_pelmerel_modules_ocr_mappings, klass);
		}

		static Type lookup_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_package (string klass)
		{
			if (package_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_mappings == null) {
				// The scan view in this package maps to a managed LicensePlateScanView, separate
				// from the NativeLicensePlateScanView mapped for the modules package.
				package_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_mappings = new string[]{
					"at/zalnelix/pelmerelxamarin/support/modules/licenseplate/LicensePlateScanView:AT.Zalnelix.Pelmerelxamarin.Support.Modules.LicensePlate.LicensePlateScanView",
				};
			}
			return Lookup (package_at_zalnelix_pelmerelxamarin_support_modules_licenseplate_mappings, klass);
		}
	}
}
