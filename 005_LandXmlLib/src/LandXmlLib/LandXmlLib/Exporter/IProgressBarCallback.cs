/*
 * Callback contract for receiving progress positions and answering a sanity check.
 */
namespace LandXmlLib
{
    public interface IProgressBarCallback
    {
        void OnSetPos(int pos);
        bool CheckAndResolveSanity();
    }
}
