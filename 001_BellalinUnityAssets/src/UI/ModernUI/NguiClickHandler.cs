/*
 * Forwards an NGUI click to the Action given to Setup, so Setup must run before OnClick fires.
 */
using System;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    internal class NguiClickHandler : MonoBehaviour
    {
        private Action command;

        public void Setup(Action command)
        {
            this.command = command;
        }

        public void OnClick()
        {
            command();
        }
    }
}
