/*
 * Declares toast messages: plain, with background and text hex colours, or with button text and an
 * Action.
 */
using System;

namespace JalvoFen.Interfaces
{
    public interface IToastService
    {
        void ShowTost(string message);

        void Show(string message, string backgroundHexColor, string textHexColor);

        void Show(string message, string buttonText,Action buttonAction);

        void Dismiss();
    }
}
