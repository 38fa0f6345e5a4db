using System;
using System.Collections.Generic;
using Android.Runtime;
using AT.Zalnelix.Pelmerel.Models;
using AT.Zalnelix.Pelmerel.Modules;

namespace AT.Zalnelix.Pelmerel.Modules.Document
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']"
    [Register("at/zalnelix/pelmerel/modules/document/DocumentResultListener", "", "AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker")]
    public partial interface NativeDocumentResultListener : IDisposable, IPelmerelModuleResultListener
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onDocumentOutlineDetected' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;android.graphics.PointF&gt;'] and parameter[2][@type='boolean']]"
        [Register("onDocumentOutlineDetected", "(Ljava/util/List;Z)Z", "GetOnDocumentOutlineDetected_Ljava_util_List_ZHandler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        bool OnDocumentOutlineDetected(global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners, bool documentShapeAndBrightnessValid);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPictureCornersDetected' and count(parameter)=2 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage'] and parameter[2][@type='java.util.List&lt;android.graphics.PointF&gt;']]"
        [Register("onPictureCornersDetected", "(Lat/zalnelix/pelmerel/models/PelmerelImage;Ljava/util/List;)V", "GetOnPictureCornersDetected_Lat_zalnelix_pelmerel_models_PelmerelImage_Ljava_util_List_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPictureCornersDetected(PelmerelImage fullFrame, global::System.Collections.Generic.IList<global::Android.Graphics.PointF> corners);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPictureProcessingFailure' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.document.DocumentScanView.DocumentError']]"
        [Register("onPictureProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "GetOnPictureProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPictureProcessingFailure(NativeDocumentScanView.DocumentError error);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPictureTransformError' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.document.DocumentScanView.DocumentError']]"
        [Register("onPictureTransformError", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "GetOnPictureTransformError_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPictureTransformError(NativeDocumentScanView.DocumentError error);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPictureTransformed' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage']]"
        [Register("onPictureTransformed", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "GetOnPictureTransformed_Lat_zalnelix_pelmerel_models_PelmerelImage_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPictureTransformed(PelmerelImage transformedImage);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPreviewProcessingFailure' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.modules.document.DocumentScanView.DocumentError']]"
        [Register("onPreviewProcessingFailure", "(Lat/zalnelix/pelmerel/modules/document/DocumentScanView$DocumentError;)V", "GetOnPreviewProcessingFailure_Lat_zalnelix_pelmerel_modules_document_DocumentScanView_DocumentError_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPreviewProcessingFailure(NativeDocumentScanView.DocumentError error);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onPreviewProcessingSuccess' and count(parameter)=1 and parameter[1][@type='at.zalnelix.pelmerel.models.PelmerelImage']]"
        [Register("onPreviewProcessingSuccess", "(Lat/zalnelix/pelmerel/models/PelmerelImage;)V", "GetOnPreviewProcessingSuccess_Lat_zalnelix_pelmerel_models_PelmerelImage_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnPreviewProcessingSuccess(PelmerelImage pelmerelImage);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onTakePictureError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
        [Register("onTakePictureError", "(Ljava/lang/Throwable;)V", "GetOnTakePictureError_Ljava_lang_Throwable_Handler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnTakePictureError(Java.Lang.Throwable error);

        // Metadata.xml XPath method reference: path="/api/package[@name='at.zalnelix.pelmerel.modules.document']/interface[@name='DocumentResultListener']/method[@name='onTakePictureSuccess' and count(parameter)=0]"
        [Register("onTakePictureSuccess", "()V", "GetOnTakePictureSuccessHandler:AT.Zalnelix.Pelmerel.Modules.Document.NativeDocumentResultListenerInvoker, ZendaVik.Droid")]
        void OnTakePictureSuccess();

    }
}
