/*
 * Base for views that mirror an ISpatial model's position, rotation and opacity onto a Unity
 * transform. Each Update first copies the changed model values, then calls the OnUpdate hook.
 * Cached previous values keep the transform from being rewritten when nothing changed. Subclasses
 * set gameToScreenScale before OnInitialize runs, and override OnSetOpacity to change how opacity
 * is shown.
 */
using Bellalin.Common.Models.BoardPieces;

namespace Bellalin.Unity.Assets.BoardPieces
{
    using UnityEngine;

    public abstract class SpatialView<T> : ViewBase<T>
        where T : ISpatial
    {
        protected float previousX;
        protected float previousY;
        protected float previousZ;
        protected float previousZOffset;
        protected float previousYOffset;
        protected float previousXRotation;
        protected float previousYRotation;
        protected float previousZRotation;
        protected float previousOpacity;

        /// <summary>
        /// Multiplies the computed position; defaults to Constants.GameToScreenRatio.
        /// </summary>
        protected float gameToScreenScale = Constants.GameToScreenRatio;

        public virtual void Update()
        {
            this.CopyValuesFromDataContext();
            this.OnUpdate();
        }

        protected override void OnInitialize()
        {
            this.previousOpacity = 1;
            // The sentinel makes the first comparison differ unless a model value is exactly
            // -12345678, so the first copy writes both position and rotation.
            this.previousX = -12345678f;
            this.previousY = -12345678f;
            this.previousZ = -12345678f;
            this.previousZOffset = -12345678f;
            this.previousYOffset = -12345678f;
            this.previousXRotation = -12345678f;
            this.previousYRotation = -12345678f;
            this.previousZRotation = -12345678f;

            this.CopyValuesFromDataContext();
            // CopyValuesFromDataContext only applies opacity when it differs from 1, so this call
            // covers a starting opacity of exactly 1.
            this.OnSetOpacity(this.GameObjectPlus);
        }

        protected virtual void OnUpdate()
        {
        }

        protected virtual void CopyValuesFromDataContext()
        {
            if (this.previousY != this.DataContext.Y || this.previousZ != this.DataContext.Z
                || this.previousZOffset != this.DataContext.ZOffset || this.previousYOffset != this.DataContext.YOffset ||
                this.previousX != this.DataContext.X)
            {
                // Cell centers sit at +0.5 and y and z are negated; for example X 2, Y 3, Z 0 with
                // no offsets and scale 0.6 gives (1.5, -2.1, -0.3).
                this.transform.localPosition =
                new Vector3(this.DataContext.X + .5f,
                    -this.DataContext.Y - this.DataContext.YOffset - .5f,
                    -this.DataContext.Z - this.DataContext.ZOffset - .5f)*this.gameToScreenScale;

                this.previousX = this.DataContext.X;
                this.previousY = this.DataContext.Y;
                this.previousZ = this.DataContext.Z;
                this.previousZOffset = this.DataContext.ZOffset;
            }

            if (this.previousYRotation != this.DataContext.YRotation ||
                this.previousZRotation != this.DataContext.ZRotation
                || this.previousXRotation != this.DataContext.XRotation)
            {
                // Euler angles in degrees, written only when one of the three rotations changed.
                this.transform.localEulerAngles = new Vector3(this.DataContext.XRotation, this.DataContext.YRotation,
                    this.DataContext.ZRotation);
                this.previousXRotation = this.DataContext.XRotation;
                this.previousYRotation = this.DataContext.YRotation;
                this.previousZRotation = this.DataContext.ZRotation;
            }

            if (this.previousOpacity != this.DataContext.Opacity)
            {
                this.OnSetOpacity(this.GameObjectPlus);
                this.previousOpacity = this.DataContext.Opacity;
            }
        }

        protected virtual void OnSetOpacity(GameObjectPlus gameObjectPlus)
        {
            // The default opacity display scales the object uniformly, so 0.5 shows it at half
            // size; views that fade by alpha override this.
            this.transform.localScale = new Vector3(this.DataContext.Opacity, this.DataContext.Opacity,
                this.DataContext.Opacity);
        }
    }
}
