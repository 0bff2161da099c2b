/*
 * Holds a process-wide admin-mode flag in one instance, created in the static constructor and
 * reached through Instance. The private constructor stops other code from creating more instances,
 * and subscribers to IsAdminModeChanged are told of each assignment.
 */
using System;

namespace ClientSocketGUI.Infrastructure
{
    public class GlobalSecurityConfiguration
    {        public event Action<bool> IsAdminModeChanged;

        private static readonly GlobalSecurityConfiguration _instance;

        private bool _isAdminMode;

        static GlobalSecurityConfiguration()
        {
            _instance = new GlobalSecurityConfiguration();
        }

        private GlobalSecurityConfiguration()
        {
        }

        public static GlobalSecurityConfiguration Instance => _instance;

        public bool IsAdminMode
        {
            get { return _isAdminMode; }
            // Raises IsAdminModeChanged on every assignment, even when the new value equals the
            // old one.
            set
            {
                _isAdminMode = value;
                OnIsAdminModeChanged(_isAdminMode);
            }
        }

        protected virtual void OnIsAdminModeChanged(bool value)
        {
            IsAdminModeChanged?.Invoke(value);
        }
    }
}
