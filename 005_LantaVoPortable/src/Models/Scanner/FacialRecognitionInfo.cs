using System;
using System.Threading.Tasks;

namespace LantaVo.Portable.Models.Scanner
{
    // This class is for storing and passing some information to Facial Recognition Page
    public sealed class FacialRecognitionInfo
    {
        /// <summary>
        /// One shared instance; values persist between uses until they are overwritten.
        /// </summary>
        public static FacialRecognitionInfo Instance { get; } = new FacialRecognitionInfo();
        public string SelfieImage { get; set; }

        public string PassportImage { get; set; }

        /// <summary>
        /// Callback that runs after a successful match.
        /// </summary>
        public Func<Task> OnSuccess { get; set; }
        private FacialRecognitionInfo() { }
    }
}
