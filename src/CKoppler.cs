/*
 * Coupler list entry; in the default list Nr equals its position.
 */
using System;

namespace WindowsFormsApplication1
{
    [Serializable]
    public class CKoppler
    {
        public string Name { get; set; }
        public int Nr { get; set; }
    }
}
