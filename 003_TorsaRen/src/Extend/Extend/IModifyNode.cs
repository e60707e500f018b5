/*
 * A node with a settable Modified flag, the base of IModifyRoot.
 */
using System;

namespace TorsaRen.Extend.Extend 
{
    public interface IModifyNode  
    {
         Boolean Modified { get; set; }
         
    }
}
