using Foundation;
using ObjCRuntime;
using System.ComponentModel;

namespace Pelmerel.SDK.NET.iOS
{
    [global::Foundation.Register("ALMrzMinFieldConfidences", true)]
    public class ALMrzMinFieldConfidences : NSObject
    {
        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        static readonly NativeHandle class_ptr = ObjCRuntime.Class.GetHandle("ALMrzMinFieldConfidences");

        public override NativeHandle ClassHandle
        {
            get { return class_ptr; }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [global::Foundation.Export("init")]
        public ALMrzMinFieldConfidences() : base(NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding)
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
            }
            else
            {
                InitializeHandle(global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("init")), "init");
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected ALMrzMinFieldConfidences(NSObjectFlag t) : base(t)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal ALMrzMinFieldConfidences(NativeHandle handle) : base(handle)
        {
            IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber CheckDigitDateOfBirth
        {
            [global::Foundation.Export("checkDigitDateOfBirth", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkDigitDateOfBirth")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("checkDigitDateOfBirth")));
                }
                return ret;
            }

            [global::Foundation.Export("setCheckDigitDateOfBirth:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDateOfBirth:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDateOfBirth:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber CheckDigitDateOfExpiry
        {
            [global::Foundation.Export("checkDigitDateOfExpiry", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkDigitDateOfExpiry")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("checkDigitDateOfExpiry")));
                }
                return ret;
            }

            [global::Foundation.Export("setCheckDigitDateOfExpiry:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDateOfExpiry:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDateOfExpiry:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber CheckDigitDocumentNumber
        {
            [global::Foundation.Export("checkDigitDocumentNumber", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkDigitDocumentNumber")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("checkDigitDocumentNumber")));
                }
                return ret;
            }

            [global::Foundation.Export("setCheckDigitDocumentNumber:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDocumentNumber:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitDocumentNumber:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber CheckDigitFinal
        {
            [global::Foundation.Export("checkDigitFinal", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkDigitFinal")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("checkDigitFinal")));
                }
                return ret;
            }

            [global::Foundation.Export("setCheckDigitFinal:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitFinal:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitFinal:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber CheckDigitPersonalNumber
        {
            [global::Foundation.Export("checkDigitPersonalNumber", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("checkDigitPersonalNumber")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("checkDigitPersonalNumber")));
                }
                return ret;
            }

            [global::Foundation.Export("setCheckDigitPersonalNumber:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitPersonalNumber:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setCheckDigitPersonalNumber:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber DateOfBirth
        {
            [global::Foundation.Export("dateOfBirth", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("dateOfBirth")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("dateOfBirth")));
                }
                return ret;
            }

            [global::Foundation.Export("setDateOfBirth:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setDateOfBirth:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setDateOfBirth:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber DateOfExpiry
        {
            [global::Foundation.Export("dateOfExpiry", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("dateOfExpiry")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("dateOfExpiry")));
                }
                return ret;
            }

            [global::Foundation.Export("setDateOfExpiry:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setDateOfExpiry:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setDateOfExpiry:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber DocumentNumber
        {
            [global::Foundation.Export("documentNumber", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("documentNumber")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("documentNumber")));
                }
                return ret;
            }

            [global::Foundation.Export("setDocumentNumber:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setDocumentNumber:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setDocumentNumber:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber DocumentType
        {
            [global::Foundation.Export("documentType", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("documentType")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("documentType")));
                }
                return ret;
            }

            [global::Foundation.Export("setDocumentType:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setDocumentType:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setDocumentType:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber GivenNames
        {
            [global::Foundation.Export("givenNames", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("givenNames")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("givenNames")));
                }
                return ret;
            }

            [global::Foundation.Export("setGivenNames:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setGivenNames:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setGivenNames:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber IssuingCountryCode
        {
            [global::Foundation.Export("issuingCountryCode", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("issuingCountryCode")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("issuingCountryCode")));
                }
                return ret;
            }

            [global::Foundation.Export("setIssuingCountryCode:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setIssuingCountryCode:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setIssuingCountryCode:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber MrzString
        {
            [global::Foundation.Export("mrzString", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("mrzString")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("mrzString")));
                }
                return ret;
            }

            [global::Foundation.Export("setMrzString:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setMrzString:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setMrzString:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber NationalityCountryCode
        {
            [global::Foundation.Export("nationalityCountryCode", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("nationalityCountryCode")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("nationalityCountryCode")));
                }
                return ret;
            }

            [global::Foundation.Export("setNationalityCountryCode:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setNationalityCountryCode:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setNationalityCountryCode:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber OptionalData
        {
            [global::Foundation.Export("optionalData", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("optionalData")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("optionalData")));
                }
                return ret;
            }

            [global::Foundation.Export("setOptionalData:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setOptionalData:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setOptionalData:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber PersonalNumber
        {
            [global::Foundation.Export("personalNumber", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("personalNumber")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("personalNumber")));
                }
                return ret;
            }

            [global::Foundation.Export("setPersonalNumber:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setPersonalNumber:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setPersonalNumber:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber Sex
        {
            [global::Foundation.Export("sex", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("sex")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("sex")));
                }
                return ret;
            }

            [global::Foundation.Export("setSex:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setSex:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setSex:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber Surname
        {
            [global::Foundation.Export("surname", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("surname")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("surname")));
                }
                return ret;
            }

            [global::Foundation.Export("setSurname:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setSurname:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setSurname:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizAddress
        {
            [global::Foundation.Export("vizAddress", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizAddress")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizAddress")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizAddress:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizAddress:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizAddress:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizDateOfBirth
        {
            [global::Foundation.Export("vizDateOfBirth", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizDateOfBirth")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizDateOfBirth")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizDateOfBirth:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfBirth:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfBirth:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizDateOfExpiry
        {
            [global::Foundation.Export("vizDateOfExpiry", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizDateOfExpiry")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizDateOfExpiry")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizDateOfExpiry:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfExpiry:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfExpiry:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizDateOfIssue
        {
            [global::Foundation.Export("vizDateOfIssue", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizDateOfIssue")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizDateOfIssue")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizDateOfIssue:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfIssue:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizDateOfIssue:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizGivenNames
        {
            [global::Foundation.Export("vizGivenNames", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizGivenNames")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizGivenNames")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizGivenNames:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizGivenNames:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizGivenNames:"), nativevalue);
                }
            }
        }

        [global::ObjCRuntime.BindingImpl(global::ObjCRuntime.BindingImplOptions.Optimizable)]
        public virtual global::Foundation.NSNumber VizSurname
        {
            [global::Foundation.Export("vizSurname", ArgumentSemantic.Copy)]
            get
            {
                global::Foundation.NSNumber ret;
                if (IsDirectBinding)
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, global::ObjCRuntime.Selector.GetHandle("vizSurname")));
                }
                else
                {
                    ret = global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSNumber>(global::ApiDefinition.Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("vizSurname")));
                }
                return ret;
            }

            [global::Foundation.Export("setVizSurname:", ArgumentSemantic.Copy)]
            set
            {
                var nativevalue = value.GetHandle();
                if (IsDirectBinding)
                {
                    global::ApiDefinition.Messaging.void_objc_msgSend_NativeHandle(this.Handle, global::ObjCRuntime.Selector.GetHandle("setVizSurname:"), nativevalue);
                }
                else
                {
                    global::ApiDefinition.Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, global::ObjCRuntime.Selector.GetHandle("setVizSurname:"), nativevalue);
                }
            }
        }
    }
}
