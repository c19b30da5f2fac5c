/*
 * Holds an integer ID, a file path and an integer state.
 */
using System;

namespace FENVELOR.Entity
{
    public class ErrPic
    {
        public int ID { set; get; }
        public String FilePath { set; get; }
        public int State { set; get; }
    }
}
