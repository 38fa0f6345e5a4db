using System;
using Android.Util;
using Android.Views;
using AT.Zalnelix.Pelmerel.Camera;

namespace AT.Zalnelix.Pelmerel.Camera
{
    /// <summary>
    /// Provides data for a camera error event.
    /// </summary>
    public class CameraErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Kept as passed to the constructor; it may be null if the caller passed null.
        /// </summary>
        private Java.Lang.Exception e;
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraErrorEventArgs" /> class.
        /// </summary>
        /// <param name="e">The exception.</param>
        public CameraErrorEventArgs(Java.Lang.Exception e) : base()
        {
            this.e = e;
        }
        /// <summary>
        /// Gets the exception.
        /// </summary>
        public Java.Lang.Exception Event
        {
            get
            {
                return e;
            }
        }
    }

    /// <summary>
    /// Provides data for a camera opened event.
    /// </summary>
    public class CameraOpenedEventArgs : EventArgs
    {
        /// <summary>
        /// Instances are immutable after construction; the three fields are only set in the
        /// constructor.
        /// </summary>
        private CameraController cameraController;
        private int width;
        /// <summary>
        /// Width and height are stored exactly as given by onCameraOpened, with no check or swap
        /// for orientation.
        /// </summary>
        private int height;
        /// <summary>
        /// Initializes a new instance of the <see cref="CameraOpenedEventArgs" /> class.
        /// </summary>
        /// <param name="cameraController">The camera controller.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public CameraOpenedEventArgs(CameraController cameraController, int width, int height) : base()
        {
            this.cameraController = cameraController;
            this.width = width;
            this.height = height;
        }
        /// <summary>
        /// Gets the camera controller.
        /// </summary>
        public CameraController CameraController
        {
            get
            {
                return cameraController;
            }
        }

        /// <summary>
        /// Gets the width.
        /// </summary>
        public int Width
        {
            get
            {
                return width;
            }
        }

        /// <summary>
        /// Gets the height.
        /// </summary>
        public int Height
        {
            get
            {
                return height;
            }
        }
    }
}
