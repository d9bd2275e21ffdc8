/*
 * Hands out a fresh, empty MvcRequest on each call, ready for chaining.
 */
using CYDAVIK.SpruceMVC.Interfaces;

namespace CYDAVIK.SpruceMVC.Core
{
    public class MvcRequestFactory : IMvcRequestFactory
    {
        public IMvcRequest Create()
        {
            return new MvcRequest();
        }
    }
}
