/*
 * Builds a sample LRTestP1 graph and passes it to WSLocalRemote.Convert to get an LRTestP2. The
 * paired classes share property names but differ in their nested types: LRTestS1 against LRTestS2,
 * and an array against a List.
 */
using System;
using System.Collections.Generic;

namespace TorsaRen.Framework.Distributed
{
    public static class WSLocalRemoteTest
    {
        public static LRTestP2 Test()
        {
            LRTestP1 P1 = new LRTestP1();
            // Distinct values at each level (1234, 2345, 3456) make each copied field traceable in
            // the result.
            P1.P1 = 1234;
            P1.P2 = new LRTestS1();
            P1.P2.S1 = 2345;
            P1.P2.S2 = "2345";
            // The array has two slots but only index 0 is filled, so the conversion also receives
            // a null element.
            P1.P3 = new LRTestS1[2];
            P1.P3[0] = new LRTestS1();
            P1.P3[0].S1 = 3456;
            P1.P3[0].S2 = "3456";

            WSLocalRemote LRT = new WSLocalRemote();
            return LRT.Convert<LRTestP1, LRTestP2>(P1);
        }
    }

    public class LRTestP1
    {
        long P1_p;
        LRTestS1 P2_p;
        LRTestS1[] P3_p;
        public long P1
        {
            get { return P1_p; }
            set { P1_p = value; }
        }
        public LRTestS1 P2
        {
            get { return P2_p; }
            set { P2_p = value; }
        }
        public LRTestS1[] P3
        {
            get { return P3_p; }
            set { P3_p = value; }
        }
    }
    /// <summary>
    /// Target shape: P2 is an LRTestS2, and P3 is a List&lt;LRTestS2&gt; where the source has an
    /// array.
    /// </summary>
    public class LRTestP2
    {
        long P1_p;
        LRTestS2 P2_p;
        List<LRTestS2> P3_p;
        public long P1
        {
            get { return P1_p; }
            set { P1_p = value; }
        }
        public LRTestS2 P2
        {
            get { return P2_p; }
            set { P2_p = value; }
        }
        public List<LRTestS2> P3
        {
            get { return P3_p; }
            set { P3_p = value; }
        }
    }
    public class LRTestS1
    {
        long S1_p;
        string S2_p;
        public long S1
        {
            get { return S1_p; }
            set { S1_p = value; }
        }
        public string S2
        {
            get { return S2_p; }
            set { S2_p = value; }
        }
    }
    /// <summary>
    /// Has the same members as LRTestS1 but is declared as an unrelated type.
    /// </summary>
    public class LRTestS2
    {
        long S1_p;
        string S2_p;
        public long S1
        {
            get { return S1_p; }
            set { S1_p = value; }
        }
        public string S2
        {
            get { return S2_p; }
            set { S2_p = value; }
        }
    }
}
