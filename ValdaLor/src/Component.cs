using System;

namespace ValdaLor
{
    /// <summary>
    /// A part of the game living on a GameScreen, which updates, draws and disposes it.
    /// </summary>
    public class Component : IDisposable
    {
        private GameScreen parent;
        private bool initialized;
        private bool isDisposable = true;

        /// <summary>
        /// False until the component has been set up; cleared to have it set up again.
        /// </summary>
        public bool Initialized
        {
            get { return initialized; }
            set { initialized = value; }
        }
        /// <summary>
        /// False keeps the component when its screen is disposed.
        /// </summary>
        public bool IsDisposable
        {
            get { return isDisposable; }
            set { isDisposable = value; }
        }

        /// <summary>
        /// A component on no screen.
        /// </summary>
        public Component()
        {
        }
        public Component(GameScreen parent)
        {
            this.parent = parent;
            parent.components.Add(this);
        }

        public virtual void Update()
        {
        }
        public virtual void Draw()
        {
        }

        #region Disposing
        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && parent != null)
            {
                parent.components.Remove(this);
                parent = null;
            }
        }
        #endregion
    }
}
