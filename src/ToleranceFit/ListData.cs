/*
 * Supplies option lists of tolerance codes filtered by the value chicun: the basis hole and shaft
 * codes, the mating zones for a chosen basis code, the fundamental deviation letters available at
 * a given chicun, and the grade numbers allowed for a letter. Each method either builds a fresh
 * ArrayList of strings or appends to the one passed in by ref. The class has no fields, so calls
 * share no state and can come in any order. Comparisons on chicun against 1.0, 3, 14, 18, 24, 50
 * and 500 decide which entries appear.
 */
using System.Collections;

namespace ToleranceFit
{
    class ListData
    {
        /// <summary>
        /// 基孔制(1000mm)公称尺寸极限偏差共6种
        /// </summary>
        /// <returns></returns>
        public static ArrayList HoleBasisList()
        {
            // Some entries keep a trailing star, but the ShaftNoBaseList switch matches only bare
            // codes such as "H7". A caller passing one of these entries must strip the star first,
            // or nothing is added.
            ArrayList data = new ArrayList { "H6", "H7*", "H8*","H9*","H10","H11*"}; 
            return data;
        }
        /// <summary>
        /// 基轴制(1000mm)公称尺寸极限偏差共5中
        /// </summary>
        /// <returns></returns>
        public static ArrayList ShaftBasisList()
        {
            // As with the hole list, HoleNoBasisList matches "h6", "h7" and "h9" without the star,
            // so a selected entry must be stripped before it is passed there.
            ArrayList data = new ArrayList { "h5", "h6*", "h7*", "h8", "h9*" };
            return data;
        }
        /// <summary>
        /// 取得与基准轴相互配合的孔公差带
        /// </summary>
        /// <param name="data">数组</param>
        /// <param name="name">基准轴</param>
        /// <param name="chicun">配合尺寸</param>
        /// <returns>data,n</returns>
        public static int HoleNoBasisList(ref ArrayList data, string name, double chicun)
        {
            // Appends the hole zones for shaft code name to data without clearing it, so items
            // already in data stay ahead of the new ones. The return value is a fixed number
            // chosen per case, not the count added. An unknown name, including one still carrying
            // a star, adds nothing and returns 0.
            int n = 0;
            switch (name)
            {
                case "h5":
                    n = 1;
                    data.Add("G6");
                    data.Add("H6");
                    data.Add("JS6");
                    data.Add("K6");
                    data.Add("M6");
                    data.Add("N6");
                    data.Add("P6");
                    break;
                case "h6":
                    n = 2;
                    data.Add("F7");
                    data.Add("G7*");
                    data.Add("H7*");
                    data.Add("JS7*");
                    data.Add("K7*");
                    data.Add("M7");
                    data.Add("N7*");
                    data.Add("P7*");
                    data.Add("R7*");
                    data.Add("S7*");
                    // T7 is offered only above 24 and X7 only up to 500. For example, chicun 30
                    // gives both, chicun 10 omits T7, and chicun 600 omits X7.
                    if(chicun>24)
                        data.Add("T7");
                    data.Add("U7");
                    if(chicun <= 500)
                        data.Add("X7");
                    break;
                case "h7":
                    n = 2;
                    data.Add("E8");
                    data.Add("F8*");
                    data.Add("H8*");
                    break;
                case "h8":
                    n = 3;
                    data.Add("D9");
                    data.Add("E9*");
                    data.Add("F9");
                    data.Add("H9*");
                    break;
                case "h9":
                    // Combines the h7 and h8 zones with grade 10 zones. For chicun 0.5, C10 is
                    // added but B11* is not, since B11* needs chicun above 1.0 as well as at most
                    // 500.
                    n = 6;
                    data.Add("E8");
                    data.Add("F8*");
                    data.Add("H8*");
                    data.Add("D9");
                    data.Add("E9*");
                    data.Add("F9");
                    data.Add("H9*");
                    if(chicun <= 500)   
                        data.Add("C10");   
                    data.Add("D10*");
                    data.Add("H10");
                    if(chicun <= 500 && chicun > 1.0)   
                        data.Add("B11*");
                    break;
                default:
                    break;
            }
            return n;
        }
        //取与基准孔相互配合的轴公差带
        public static int ShaftNoBaseList(ref ArrayList data, string name, double chicun)
        {
            // Mirrors HoleNoBasisList for hole code name, appending shaft zones to data and
            // returning 0 with data untouched for an unknown code. In the H10 and H11 cases, n
            // also rises by one for each size-dependent zone that is added.
            int n = 0;
            switch (name)
            {
                case "H6":
                    n = 1;
                    data.Add("g5");
                    data.Add("h5");
                    data.Add("js5");
                    data.Add("k5");
                    data.Add("m5");
                    data.Add("n5");
                    data.Add("p5");
                    break;
                 
                case "H7":
                    n = 2;
                    data.Add("f6");
                    data.Add("g6*");
                    data.Add("h6*");
                    data.Add("js6*");
                    data.Add("k6*");
                    data.Add("m6");
                    data.Add("n6*");
                    data.Add("p6*");
                    data.Add("r6*");
                    data.Add("s6*");
                    if (chicun > 24)
                        data.Add("t6");
                    data.Add("u6");
                    if (chicun <= 500)
                        data.Add("x6");
                    break;
                case "H8":
                    n = 2;
                    data.Add("e7");
                    data.Add("f7*");
                    data.Add("h7*");
                    data.Add("js7");
                    data.Add("k7");
                    data.Add("m7");
                    data.Add("s7");
                    data.Add("u7");
                    data.Add("d8");
                    data.Add("e8*");
                    data.Add("f8");
                    data.Add("h8");
                    break;                 
                case "H9":
                    n = 3;
                    data.Add("d8");
                    data.Add("e8*");
                    data.Add("f8");
                    data.Add("h8");
                    break;
                case "H10":
                    // Trace for chicun 10: b9 and c9 are both added and n ends at 4. Chicun 1.0
                    // skips b9 and returns 3, and chicun 600 adds neither and returns 2.
                    n = 2;
                    if (chicun <= 500)
                    {
                        if (chicun > 1.0)
                        {
                            data.Add("b9");
                            n=n+1;
                        }
                        data.Add("c9");
                        n = n + 1;
                    }
                    data.Add("d9*");
                    data.Add("e9");
                    data.Add("h9*");
                    break;
                case "H11":
                    // Same pattern from a base of 1: chicun 10 returns 3, chicun 0.8 returns 2,
                    // and chicun 600 returns 1.
                    n = 1;
                    if (chicun <= 500)
                    {
                        if (chicun > 1.0)
                        {
                            data.Add("b11*");
                            n = n + 1;
                        }
                         data.Add("c11*");
                         n = n + 1;
                    }
                    data.Add("d10");
                    data.Add("h10");
                    break;
                default:
                    break;
            }
            return n;
         }
        /// <summary>
        /// 孔基本偏差代号
        /// </summary>
        /// <returns></returns>
        public static ArrayList HoleLetterList(double chicun)
        {
            // Letters are added in a fixed order, and each size test only drops entries, never
            // reorders them. For chicun 600 the list is D, E, F, G, H, JS, K, M, N, P, R, S, T, U.
            // Chicun 20 loses T but gains A, B, C, CD, EF, FG, J, V, X, Y and Z to ZC.
            ArrayList Holelist = new ArrayList();
            if (chicun <= 500)
            {
                if (chicun > 1.0)
                {
                    Holelist.Add("A");
                    Holelist.Add("B");
                }
                Holelist.Add("C");
            }
            if (chicun <= 50) Holelist.Add("CD");
            Holelist.Add("D");
            Holelist.Add("E");
            if (chicun <= 50) Holelist.Add("EF");
            Holelist.Add("F");
            if (chicun <= 50) Holelist.Add("FG");
            Holelist.Add("G");
            Holelist.Add("H");
            Holelist.Add("JS");
            if (chicun <= 500) Holelist.Add("J");
            Holelist.Add("K");
            Holelist.Add("M");
            Holelist.Add("N");
            Holelist.Add("P");
            Holelist.Add("R");
            Holelist.Add("S");
            if (chicun > 24) Holelist.Add("T");
            Holelist.Add("U");
            // V needs chicun above 14 and Y needs it above 18, both capped at 500, so for chicun
            // 16 V is present but Y is not.
            if (chicun > 14 && chicun <= 500) Holelist.Add("V");
            if (chicun <= 500) Holelist.Add("X");
            if (chicun > 18 && chicun <= 500) Holelist.Add("Y");
            if (chicun <= 500)
            {
                Holelist.Add("Z");
                Holelist.Add("ZA");
                Holelist.Add("ZB");
                Holelist.Add("ZC");
            }
            return Holelist;
        }
        /// <summary>
        /// 轴基本偏差代号
        /// </summary>
        /// <returns></returns>
        public static ArrayList ShaftLetterList(double chicun)
        {
            // Uses the same size tests and order as HoleLetterList with lowercase codes, so for
            // the same chicun the two lists line up index by index.
            ArrayList shaftlist = new ArrayList();
            if (chicun <= 500)
            {
                if (chicun > 1.0)
                {
                    shaftlist.Add("a");
                    shaftlist.Add("b");
                }
                shaftlist.Add("c");
            }
            if (chicun <= 50) shaftlist.Add("cd");
            shaftlist.Add("d");
            shaftlist.Add("e");
            if (chicun <= 50) shaftlist.Add("ef");
            shaftlist.Add("f");
            if (chicun <= 50) shaftlist.Add("fg");
            shaftlist.Add("g");
            shaftlist.Add("h");
            shaftlist.Add("js");
            if (chicun <= 500) shaftlist.Add("j");
            shaftlist.Add("k");
            shaftlist.Add("m");
            shaftlist.Add("n");
            shaftlist.Add("p");
            shaftlist.Add("r");
            shaftlist.Add("s");
            if (chicun > 24) shaftlist.Add("t");
            shaftlist.Add("u");
            if (chicun > 14 && chicun <= 500) shaftlist.Add("v");
            if (chicun <= 500) shaftlist.Add("x");
            if (chicun > 18 && chicun <= 500) shaftlist.Add("y");
            if (chicun <= 500)
            {
                shaftlist.Add("z");
                shaftlist.Add("za");
                shaftlist.Add("zb");
                shaftlist.Add("zc");
            }
            return shaftlist;
        }
        public static ArrayList Mnumberlist(string s, double chicun )
        {
            // Grade strings depend on code s and on chicun. The comparisons are case sensitive,
            // and a null s throws on the first Equals call. Trace: s "J" gives 6, 7, 8, while s
            // "j" gives 5, 6, 7, plus 8 only when chicun is at most 3.
            ArrayList list = new ArrayList();
            if (!s.Equals("J")&&!s.Equals("j"))
            {
                list.Add("01");
                list.Add("0");
                list.Add("1");
                list.Add("2");
                list.Add("3");
                list.Add("4");
            }
            if(!s.Equals("J"))
                list.Add("5");
            list.Add("6");
            list.Add("7");
            if (!s.Equals("j") || chicun <= 3)
                list.Add("8");                
            // Grades 9 to 18 are skipped for J and j, for K when chicun exceeds 3, and for N when
            // chicun is at most 1. Lowercase k and n are not restricted here, so "K" at chicun 10
            // stops at 8 while "k" runs to 18.
            if (!s.Equals("J") && !s.Equals("j"))
            {
                if (!s.Equals("K") || chicun <= 3)
                {
                    if (!s.Equals("N") || chicun > 1)
                    {
                        list.Add("9");
                        list.Add("10");
                        list.Add("11");
                        list.Add("12");
                        list.Add("13");
                        list.Add("14");
                        list.Add("15");
                        list.Add("16");
                        list.Add("17");
                        list.Add("18");
                    }                                        
                }
            }        
            return list;
        }
    }
}
