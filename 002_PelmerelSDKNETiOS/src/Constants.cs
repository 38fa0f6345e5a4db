/*
 * Exposes native NSString constants, whose names list code types, to .NET code on iOS by reading
 * exported symbols from the main program image. Each public static property has its own private
 * static cache field. On its first read, the property resolves the symbol through
 * Dlfcn.GetStringConstant and stores the result. Later reads return the stored reference without
 * looking the symbol up again. No constant depends on another, and none is resolved until it is
 * read, so the properties can be read in any order. Values come only from the native side and are
 * never built or compared here.
 */
using Foundation;
using ObjCRuntime;

namespace Pelmerel.SDK.NET.iOS
{
	/// <summary>
	/// Holds no instance state. Each entry is a private cache field followed by a property. The
	/// property name, the symbol in the Field attribute and the string passed to GetStringConstant
	/// are the same text, and all three must stay identical when an entry is added or renamed.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// A null value means the symbol has not been resolved yet, or that the last lookup found
		/// nothing. Once a non-null value is stored it is never cleared, so the property returns
		/// that reference for the rest of the process.
		/// </summary>
		private static NSString _kCodeTypeAZTEC_INVERSE;

		/// <summary>
		/// The attribute records the exported symbol and the library name "__Internal", which
		/// refers to the main program image, where the symbols of a statically linked native
		/// library end up. The getter below does its own lookup rather than relying on the
		/// attribute at run time.
		/// </summary>
		[Field ("kCodeTypeAZTEC_INVERSE", "__Internal")]
		public static NSString kCodeTypeAZTEC_INVERSE {
			get {
				// The null check defers the lookup to the first read. Loading the class costs
				// nothing, and a symbol that is never read is never looked up. GetStringConstant
				// finds the named symbol in the handle, reads the pointer stored there and wraps
				// the object it points to as an NSString. It returns null when the symbol is
				// absent, and in that case the field stays null.
				if (_kCodeTypeAZTEC_INVERSE == null)
					_kCodeTypeAZTEC_INVERSE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeAZTEC_INVERSE");
				// After the first successful read, this returns the same cached instance on every
				// call, so repeated reads give the same object.
				return _kCodeTypeAZTEC_INVERSE;
			}
		}

		/// <summary>
		/// Resolved and cached independently of every other constant. Reading kCodeTypeAll does not
		/// resolve or touch the other fields.
		/// </summary>
		private static NSString _kCodeTypeAll;

		[Field ("kCodeTypeAll", "__Internal")]
		public static NSString kCodeTypeAll {
			get {
				// Nothing in this class combines the other constants into this one. Its value is
				// whatever the native library exports under this symbol, and what it selects is
				// decided by the native code that receives it.
				if (_kCodeTypeAll == null)
					_kCodeTypeAll = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeAll");
				return _kCodeTypeAll;
			}
		}

		private static NSString _kCodeTypeAztec;

		[Field ("kCodeTypeAztec", "__Internal")]
		public static NSString kCodeTypeAztec {
			get {
				// This symbol is separate from kCodeTypeAZTEC_INVERSE. Each has its own cache
				// field and lookup, and neither value is derived from the other.
				if (_kCodeTypeAztec == null)
					_kCodeTypeAztec = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeAztec");
				return _kCodeTypeAztec;
			}
		}

		private static NSString _kCodeTypeBOOKLAND;

		[Field ("kCodeTypeBOOKLAND", "__Internal")]
		public static NSString kCodeTypeBOOKLAND {
			get {
				if (_kCodeTypeBOOKLAND == null)
					_kCodeTypeBOOKLAND = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeBOOKLAND");
				return _kCodeTypeBOOKLAND;
			}
		}

		private static NSString _kCodeTypeCODE_11;

		[Field ("kCodeTypeCODE_11", "__Internal")]
		public static NSString kCodeTypeCODE_11 {
			get {
				// The symbol text must match the native export exactly, including case and
				// underscores. A misspelling compiles, but makes the getter return null and retry
				// the lookup on every read.
				if (_kCodeTypeCODE_11 == null)
					_kCodeTypeCODE_11 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCODE_11");
				return _kCodeTypeCODE_11;
			}
		}

		private static NSString _kCodeTypeCODE_32;

		[Field ("kCodeTypeCODE_32", "__Internal")]
		public static NSString kCodeTypeCODE_32 {
			get {
				if (_kCodeTypeCODE_32 == null)
					_kCodeTypeCODE_32 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCODE_32");
				return _kCodeTypeCODE_32;
			}
		}

		private static NSString _kCodeTypeCOUPON;

		[Field ("kCodeTypeCOUPON", "__Internal")]
		public static NSString kCodeTypeCOUPON {
			get {
				if (_kCodeTypeCOUPON == null)
					_kCodeTypeCOUPON = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCOUPON");
				return _kCodeTypeCOUPON;
			}
		}

		private static NSString _kCodeTypeCodabar;

		[Field ("kCodeTypeCodabar", "__Internal")]
		public static NSString kCodeTypeCodabar {
			get {
				if (_kCodeTypeCodabar == null)
					_kCodeTypeCodabar = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCodabar");
				return _kCodeTypeCodabar;
			}
		}

		private static NSString _kCodeTypeCode128;

		[Field ("kCodeTypeCode128", "__Internal")]
		public static NSString kCodeTypeCode128 {
			get {
				if (_kCodeTypeCode128 == null)
					_kCodeTypeCode128 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCode128");
				return _kCodeTypeCode128;
			}
		}

		private static NSString _kCodeTypeCode39;

		[Field ("kCodeTypeCode39", "__Internal")]
		public static NSString kCodeTypeCode39 {
			get {
				if (_kCodeTypeCode39 == null)
					_kCodeTypeCode39 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCode39");
				return _kCodeTypeCode39;
			}
		}

		private static NSString _kCodeTypeCode93;

		[Field ("kCodeTypeCode93", "__Internal")]
		public static NSString kCodeTypeCode93 {
			get {
				if (_kCodeTypeCode93 == null)
					_kCodeTypeCode93 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeCode93");
				return _kCodeTypeCode93;
			}
		}

		/// <summary>
		/// Looked up on its own like the other entries. Adding a new constant needs only another
		/// field-and-property pair following this same shape; no registration list exists to
		/// update.
		/// </summary>
		private static NSString _kCodeTypeDATABAR;

		[Field ("kCodeTypeDATABAR", "__Internal")]
		public static NSString kCodeTypeDATABAR {
			get {
				if (_kCodeTypeDATABAR == null)
					_kCodeTypeDATABAR = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeDATABAR");
				return _kCodeTypeDATABAR;
			}
		}

		private static NSString _kCodeTypeDATAMATRIX_INVERSE;

		[Field ("kCodeTypeDATAMATRIX_INVERSE", "__Internal")]
		public static NSString kCodeTypeDATAMATRIX_INVERSE {
			get {
				// This inverse variant is resolved separately from kCodeTypeDataMatrix below.
				// Passing one where the other is meant cannot be caught here, because both are
				// plain NSString values.
				if (_kCodeTypeDATAMATRIX_INVERSE == null)
					_kCodeTypeDATAMATRIX_INVERSE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeDATAMATRIX_INVERSE");
				return _kCodeTypeDATAMATRIX_INVERSE;
			}
		}

		private static NSString _kCodeTypeDISCRETE_2_5;

		[Field ("kCodeTypeDISCRETE_2_5", "__Internal")]
		public static NSString kCodeTypeDISCRETE_2_5 {
			get {
				if (_kCodeTypeDISCRETE_2_5 == null)
					_kCodeTypeDISCRETE_2_5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeDISCRETE_2_5");
				return _kCodeTypeDISCRETE_2_5;
			}
		}

		private static NSString _kCodeTypeDOT_CODE;

		[Field ("kCodeTypeDOT_CODE", "__Internal")]
		public static NSString kCodeTypeDOT_CODE {
			get {
				if (_kCodeTypeDOT_CODE == null)
					_kCodeTypeDOT_CODE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeDOT_CODE");
				return _kCodeTypeDOT_CODE;
			}
		}

		private static NSString _kCodeTypeDataMatrix;

		[Field ("kCodeTypeDataMatrix", "__Internal")]
		public static NSString kCodeTypeDataMatrix {
			get {
				if (_kCodeTypeDataMatrix == null)
					_kCodeTypeDataMatrix = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeDataMatrix");
				return _kCodeTypeDataMatrix;
			}
		}

		private static NSString _kCodeTypeEAN13;

		[Field ("kCodeTypeEAN13", "__Internal")]
		public static NSString kCodeTypeEAN13 {
			get {
				if (_kCodeTypeEAN13 == null)
					_kCodeTypeEAN13 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeEAN13");
				return _kCodeTypeEAN13;
			}
		}

		private static NSString _kCodeTypeEAN8;

		[Field ("kCodeTypeEAN8", "__Internal")]
		public static NSString kCodeTypeEAN8 {
			get {
				if (_kCodeTypeEAN8 == null)
					_kCodeTypeEAN8 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeEAN8");
				return _kCodeTypeEAN8;
			}
		}

		/// <summary>
		/// Like every getter, this returns an NSString reference owned by the native side through
		/// the wrapper. The class never creates, copies or modifies the string content.
		/// </summary>
		private static NSString _kCodeTypeGS1_128;

		[Field ("kCodeTypeGS1_128", "__Internal")]
		public static NSString kCodeTypeGS1_128 {
			get {
				if (_kCodeTypeGS1_128 == null)
					_kCodeTypeGS1_128 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeGS1_128");
				return _kCodeTypeGS1_128;
			}
		}

		private static NSString _kCodeTypeGS1_QR_CODE;

		[Field ("kCodeTypeGS1_QR_CODE", "__Internal")]
		public static NSString kCodeTypeGS1_QR_CODE {
			get {
				if (_kCodeTypeGS1_QR_CODE == null)
					_kCodeTypeGS1_QR_CODE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeGS1_QR_CODE");
				return _kCodeTypeGS1_QR_CODE;
			}
		}

		private static NSString _kCodeTypeISBT_128;

		[Field ("kCodeTypeISBT_128", "__Internal")]
		public static NSString kCodeTypeISBT_128 {
			get {
				if (_kCodeTypeISBT_128 == null)
					_kCodeTypeISBT_128 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeISBT_128");
				return _kCodeTypeISBT_128;
			}
		}

		private static NSString _kCodeTypeISSN_EAN;

		[Field ("kCodeTypeISSN_EAN", "__Internal")]
		public static NSString kCodeTypeISSN_EAN {
			get {
				if (_kCodeTypeISSN_EAN == null)
					_kCodeTypeISSN_EAN = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeISSN_EAN");
				return _kCodeTypeISSN_EAN;
			}
		}

		private static NSString _kCodeTypeITF;

		[Field ("kCodeTypeITF", "__Internal")]
		public static NSString kCodeTypeITF {
			get {
				if (_kCodeTypeITF == null)
					_kCodeTypeITF = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeITF");
				return _kCodeTypeITF;
			}
		}

		private static NSString _kCodeTypeKIX;

		[Field ("kCodeTypeKIX", "__Internal")]
		public static NSString kCodeTypeKIX {
			get {
				if (_kCodeTypeKIX == null)
					_kCodeTypeKIX = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeKIX");
				return _kCodeTypeKIX;
			}
		}

		private static NSString _kCodeTypeMATRIX_2_5;

		[Field ("kCodeTypeMATRIX_2_5", "__Internal")]
		public static NSString kCodeTypeMATRIX_2_5 {
			get {
				if (_kCodeTypeMATRIX_2_5 == null)
					_kCodeTypeMATRIX_2_5 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeMATRIX_2_5");
				return _kCodeTypeMATRIX_2_5;
			}
		}

		private static NSString _kCodeTypeMICRO_PDF;

		[Field ("kCodeTypeMICRO_PDF", "__Internal")]
		public static NSString kCodeTypeMICRO_PDF {
			get {
				// Entries follow one fixed pattern, so a change to the lookup, such as using a
				// different library handle, has to be applied to every getter to keep them
				// consistent.
				if (_kCodeTypeMICRO_PDF == null)
					_kCodeTypeMICRO_PDF = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeMICRO_PDF");
				return _kCodeTypeMICRO_PDF;
			}
		}

		private static NSString _kCodeTypeMICRO_QR;

		[Field ("kCodeTypeMICRO_QR", "__Internal")]
		public static NSString kCodeTypeMICRO_QR {
			get {
				if (_kCodeTypeMICRO_QR == null)
					_kCodeTypeMICRO_QR = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeMICRO_QR");
				return _kCodeTypeMICRO_QR;
			}
		}

		private static NSString _kCodeTypeMSI;

		[Field ("kCodeTypeMSI", "__Internal")]
		public static NSString kCodeTypeMSI {
			get {
				if (_kCodeTypeMSI == null)
					_kCodeTypeMSI = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeMSI");
				return _kCodeTypeMSI;
			}
		}

		private static NSString _kCodeTypeMaxiCode;

		[Field ("kCodeTypeMaxiCode", "__Internal")]
		public static NSString kCodeTypeMaxiCode {
			get {
				if (_kCodeTypeMaxiCode == null)
					_kCodeTypeMaxiCode = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeMaxiCode");
				return _kCodeTypeMaxiCode;
			}
		}

		private static NSString _kCodeTypeONE_D_INVERSE;

		[Field ("kCodeTypeONE_D_INVERSE", "__Internal")]
		public static NSString kCodeTypeONE_D_INVERSE {
			get {
				if (_kCodeTypeONE_D_INVERSE == null)
					_kCodeTypeONE_D_INVERSE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeONE_D_INVERSE");
				return _kCodeTypeONE_D_INVERSE;
			}
		}

		private static NSString _kCodeTypePDF417;

		[Field ("kCodeTypePDF417", "__Internal")]
		public static NSString kCodeTypePDF417 {
			get {
				if (_kCodeTypePDF417 == null)
					_kCodeTypePDF417 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypePDF417");
				return _kCodeTypePDF417;
			}
		}

		private static NSString _kCodeTypePOST_UK;

		[Field ("kCodeTypePOST_UK", "__Internal")]
		public static NSString kCodeTypePOST_UK {
			get {
				if (_kCodeTypePOST_UK == null)
					_kCodeTypePOST_UK = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypePOST_UK");
				return _kCodeTypePOST_UK;
			}
		}

		private static NSString _kCodeTypeQR;

		[Field ("kCodeTypeQR", "__Internal")]
		public static NSString kCodeTypeQR {
			get {
				// Worked trace: on the first read _kCodeTypeQR is null, so the symbol kCodeTypeQR
				// is looked up and the NSString is stored. On the second read the field is
				// non-null, the lookup is skipped, and the same reference is returned.
				if (_kCodeTypeQR == null)
					_kCodeTypeQR = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeQR");
				return _kCodeTypeQR;
			}
		}

		private static NSString _kCodeTypeQR_INVERSE;

		[Field ("kCodeTypeQR_INVERSE", "__Internal")]
		public static NSString kCodeTypeQR_INVERSE {
			get {
				// Resolved independently of kCodeTypeQR. The two symbols are separate exports with
				// separate caches.
				if (_kCodeTypeQR_INVERSE == null)
					_kCodeTypeQR_INVERSE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeQR_INVERSE");
				return _kCodeTypeQR_INVERSE;
			}
		}

		private static NSString _kCodeTypeRSS14;

		[Field ("kCodeTypeRSS14", "__Internal")]
		public static NSString kCodeTypeRSS14 {
			get {
				if (_kCodeTypeRSS14 == null)
					_kCodeTypeRSS14 = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeRSS14");
				return _kCodeTypeRSS14;
			}
		}

		private static NSString _kCodeTypeRSSExpanded;

		[Field ("kCodeTypeRSSExpanded", "__Internal")]
		public static NSString kCodeTypeRSSExpanded {
			get {
				// kCodeTypeRSSExpanded and kCodeTypeRSS_EXPANDED below are two distinct symbols
				// with separate lookups. This code does not assume their values are equal, so use
				// the one the receiving native call expects.
				if (_kCodeTypeRSSExpanded == null)
					_kCodeTypeRSSExpanded = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeRSSExpanded");
				return _kCodeTypeRSSExpanded;
			}
		}

		private static NSString _kCodeTypeRSS_EXPANDED;

		[Field ("kCodeTypeRSS_EXPANDED", "__Internal")]
		public static NSString kCodeTypeRSS_EXPANDED {
			get {
				// The underscored spelling is a separate symbol from kCodeTypeRSSExpanded above.
				// Both are read as exported and cached in their own fields.
				if (_kCodeTypeRSS_EXPANDED == null)
					_kCodeTypeRSS_EXPANDED = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeRSS_EXPANDED");
				return _kCodeTypeRSS_EXPANDED;
			}
		}

		private static NSString _kCodeTypeTRIOPTIC;

		[Field ("kCodeTypeTRIOPTIC", "__Internal")]
		public static NSString kCodeTypeTRIOPTIC {
			get {
				if (_kCodeTypeTRIOPTIC == null)
					_kCodeTypeTRIOPTIC = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeTRIOPTIC");
				return _kCodeTypeTRIOPTIC;
			}
		}

		private static NSString _kCodeTypeUPCA;

		[Field ("kCodeTypeUPCA", "__Internal")]
		public static NSString kCodeTypeUPCA {
			get {
				if (_kCodeTypeUPCA == null)
					_kCodeTypeUPCA = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUPCA");
				return _kCodeTypeUPCA;
			}
		}

		private static NSString _kCodeTypeUPCE;

		[Field ("kCodeTypeUPCE", "__Internal")]
		public static NSString kCodeTypeUPCE {
			get {
				if (_kCodeTypeUPCE == null)
					_kCodeTypeUPCE = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUPCE");
				return _kCodeTypeUPCE;
			}
		}

		private static NSString _kCodeTypeUPCEANExtension;

		[Field ("kCodeTypeUPCEANExtension", "__Internal")]
		public static NSString kCodeTypeUPCEANExtension {
			get {
				// kCodeTypeUPCEANExtension and kCodeTypeUPC_EAN_EXTENSION below are separate
				// exports. Each is looked up under its own exact name, and neither falls back to
				// the other when missing.
				if (_kCodeTypeUPCEANExtension == null)
					_kCodeTypeUPCEANExtension = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUPCEANExtension");
				return _kCodeTypeUPCEANExtension;
			}
		}

		private static NSString _kCodeTypeUPC_EAN_EXTENSION;

		[Field ("kCodeTypeUPC_EAN_EXTENSION", "__Internal")]
		public static NSString kCodeTypeUPC_EAN_EXTENSION {
			get {
				// Resolved under the underscored name only. If this symbol is absent while the
				// other spelling exists, this getter still returns null.
				if (_kCodeTypeUPC_EAN_EXTENSION == null)
					_kCodeTypeUPC_EAN_EXTENSION = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUPC_EAN_EXTENSION");
				return _kCodeTypeUPC_EAN_EXTENSION;
			}
		}

		private static NSString _kCodeTypeUPU_FICS;

		[Field ("kCodeTypeUPU_FICS", "__Internal")]
		public static NSString kCodeTypeUPU_FICS {
			get {
				if (_kCodeTypeUPU_FICS == null)
					_kCodeTypeUPU_FICS = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUPU_FICS");
				return _kCodeTypeUPU_FICS;
			}
		}

		private static NSString _kCodeTypeUSPS_4CB;

		[Field ("kCodeTypeUSPS_4CB", "__Internal")]
		public static NSString kCodeTypeUSPS_4CB {
			get {
				if (_kCodeTypeUSPS_4CB == null)
					_kCodeTypeUSPS_4CB = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUSPS_4CB");
				return _kCodeTypeUSPS_4CB;
			}
		}

		private static NSString _kCodeTypeUS_PLANET;

		[Field ("kCodeTypeUS_PLANET", "__Internal")]
		public static NSString kCodeTypeUS_PLANET {
			get {
				if (_kCodeTypeUS_PLANET == null)
					_kCodeTypeUS_PLANET = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUS_PLANET");
				return _kCodeTypeUS_PLANET;
			}
		}

		private static NSString _kCodeTypeUS_POSTNET;

		[Field ("kCodeTypeUS_POSTNET", "__Internal")]
		public static NSString kCodeTypeUS_POSTNET {
			get {
				if (_kCodeTypeUS_POSTNET == null)
					_kCodeTypeUS_POSTNET = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUS_POSTNET");
				return _kCodeTypeUS_POSTNET;
			}
		}

		private static NSString _kCodeTypeUnknown;

		[Field ("kCodeTypeUnknown", "__Internal")]
		public static NSString kCodeTypeUnknown {
			get {
				// Unknown is resolved like every other entry. It is not a default returned by the
				// other getters when their lookup fails, since those simply return null.
				if (_kCodeTypeUnknown == null)
					_kCodeTypeUnknown = Dlfcn.GetStringConstant (Libraries.__Internal.Handle, "kCodeTypeUnknown");
				// When the lookup found the symbol, the cached reference is returned. Otherwise
				// null is returned, and the next read repeats the lookup.
				return _kCodeTypeUnknown;
			}
		}
	}
}
