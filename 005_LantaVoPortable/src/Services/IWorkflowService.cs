/*
 * Applies a workflow from app settings, with an optional logout-completed callback.
 */
using System;
using LantaVo.Portable.Models.Onboarding;

namespace LantaVo.Portable.Services
{
    public interface IWorkflowService
    {
        void SetWorkflowByAppSettings(AppSettings appSettings, EventHandler onLogoutCompleted = null);
    }
}
