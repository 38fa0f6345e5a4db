using System.Runtime.CompilerServices;
using System.Windows.Input;
using LantaVo.Portable.Common;

namespace LantaVo.Portable.Utilities
{
    /// <summary>
    /// A command made by a view model for itself.
    /// </summary>
    public interface IOwnedCommand : ICommand
    {
        ViewModelBase Owner { get; }
    }

    public static class CommandExtensions
    {
        /// <summary>
        /// Runs the command when it can run, and reports the run (a button click, named by the calling handler) through the
        /// tracking service of the view model that owns the command.
        /// </summary>
        public static void ExecuteAndTrack(this ICommand command, object parameter = null, [CallerMemberName] string trackMethodName = null)
        {
            if (command == null || !command.CanExecute(parameter))
                return;

            (command as IOwnedCommand)?.Owner?.TrackCommand(trackMethodName);

            command.Execute(parameter);
        }

        /// <summary>
        /// The same, for callers that name the tracked handler "tag".
        /// </summary>
        public static void ExecuteAndTrack(this IOwnedCommand command, object parameter = null, [CallerMemberName] string tag = null)
            => ExecuteAndTrack((ICommand)command, parameter, trackMethodName: tag);
    }
}
