using System;
using System.Collections.Generic;

namespace ValdaLor
{
    /// <summary>
    /// A named screen holding components; only a visible screen is updated and drawn.
    /// </summary>
    public class GameScreen : IDisposable
    {
        private string name;
        private bool visible = true;
        public List<Component> components = new List<Component>();

        public string Name
        {
            get { return name; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public GameScreen(string name)
        {
            this.name = name;
        }

        public void Update()
        {
            if (!visible) return;
            // A copy, so a component may leave the screen while it updates.
            foreach (Component component in components.ToArray())
                component.Update();
        }
        public void Draw()
        {
            if (!visible) return;
            foreach (Component component in components.ToArray())
                component.Draw();
        }

        /// <summary>
        /// Disposes the components marked disposable; the others stay on the screen.
        /// </summary>
        public void Dispose()
        {
            foreach (Component component in components.ToArray())
            {
                if (component.IsDisposable)
                    component.Dispose();
            }
        }
    }
}
