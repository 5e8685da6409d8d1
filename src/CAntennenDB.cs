/*
 * Groups seven lists of records, each paired with an int position property, in one object marked
 * Serializable so that formatters honouring the attribute can write and read the whole graph,
 * lists included. A freshly constructed object has no null lists, but every setter replaces a list
 * wholesale, and nothing here ties a position value to its list.
 */
using System;
using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    [Serializable]
    public class CAntennenDB
    {
        private IList<CKoppler> _koppler;
        private IList<CMFJdat> _mfj;
        private IList<CLDGdat> _ldg;
        private IList<CSGdat> _sg;
        private IList<CFAdat> _fa;
        private IList<CCabledat> _cableK;
        private IList<CCabledat> _cableB;

        /// <summary>
        /// Positions start at 0 and are plain ints with no range check, so 0 on an empty list or a
        /// value past Count is accepted.
        /// </summary>
        public int posKoppler { get; set; }
        public int posMFJ { get; set; }
        public int posLDG { get; set; }
        public int posSG { get; set; }
        public int posFA { get; set; }
        public int posCableK { get; set; }
        public int posCableB { get; set; }

        public CAntennenDB()
        {
            // Each list starts empty, so callers can Add right after construction without a null
            // check.
            _koppler = new List<CKoppler>();
            _mfj = new List<CMFJdat>();
            _ldg = new List<CLDGdat>();
            _sg = new List<CSGdat>();
            _fa = new List<CFAdat>();
            _cableK = new List<CCabledat>();
            _cableB = new List<CCabledat>();
        }

        public IList<CKoppler> Koppler
        {
            get { return _koppler; }
            // The setter stores the given reference as is, null included, so later reads return
            // that same object.
            set { _koppler = value; }
        }

        public IList<CMFJdat> MFJs
        {
            get { return _mfj; }
            set { _mfj = value; }
        }

        public IList<CLDGdat> LDGs
        {
            get { return _ldg; }
            set { _ldg = value; }
        }

        public IList<CSGdat> SGs
        {
            get { return _sg; }
            set { _sg = value; }
        }

        public IList<CFAdat> FAs
        {
            get { return _fa; }
            set { _fa = value; }
        }

        public IList<CCabledat> CablesK
        {
            get { return _cableK; }
            set { _cableK = value; }
        }

        /// <summary>
        /// CablesK and CablesB share the CCabledat element type but are separate lists with
        /// separate positions.
        /// </summary>
        public IList<CCabledat> CablesB
        {
            get { return _cableB; }
            set { _cableB = value; }
        }
    }
}
