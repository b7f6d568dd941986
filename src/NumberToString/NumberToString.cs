/*
 * Converts a string of decimal digits into Vietnamese words, or leaves an error message in Result
 * if the input is not a nonzero number made only of digits. The constructor does all the work: it
 * checks the input, builds the digit and group-name tables, appends one word group per digit
 * through trans and getdv, then fixes irregular spellings with FixString.
 */
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace NumberToString
{
    class CNumberToString
    {
        public string Result { get { return mResult; } }
        /// <summary>
        /// Stays as the error text unless the constructor reaches its last line.
        /// </summary>
        private string mResult = "chuỗi nhập không đúng!";
        private Dictionary<int, string> dic;
        private string InputString;
        private Dictionary<int, string> dicDV;

        public CNumberToString(string _InputString)
        {
            this.InputString = _InputString;
            double checkd = 0;
            double.TryParse(InputString, out checkd);
            // A failed parse also leaves checkd at 0, so both unparsable input and a real zero
            // keep the error message.
            if (checkd == 0)
                return;

            List<string> listchar = new List<string>();
            foreach (char c in InputString)
            {
                // Each character must parse as an integer on its own, so a sign, a decimal point
                // or a space ends the constructor with the error message.
                try
                {
                    listchar.Add(c.ToString());
                    int ichk = int.Parse(listchar.LastOrDefault());
                }
                catch
                {
                    return;
                }
            }
            #region Gan Gia Tri
            dic = new Dictionary<int, string>();
            dic.Add(0, "không ");
            dic.Add(1, "một ");
            dic.Add(2, "hai ");
            dic.Add(3, "ba ");
            dic.Add(4, "bốn ");
            dic.Add(5, "năm ");
            dic.Add(6, "sáu ");
            dic.Add(7, "bảy ");
            dic.Add(8, "tám ");
            dic.Add(9, "chín ");
            #endregion

            //begin Tạo vài riêng cho hàng ngàn, hàng triệu, hàng tỉ
            //vì vào với trans gộp chung, nên ở đây phải thêm một ít
            dicDV = new Dictionary<int, string>();
            // Keys are digit positions counted from the right, starting at 1; positions 4, 7, 10,
            // 13 and 16 start the thousand, million and billion groups.
            dicDV.Add(0, "");
            dicDV.Add(4, "ngàn ");
            dicDV.Add(7, "triệu ");
            dicDV.Add(10, "tỉ ");
            dicDV.Add(13, "ngàn ");
            dicDV.Add(16, "triệu ");
            //end

            StringBuilder sbString = new StringBuilder();
            for (int i = 0; i < listchar.Count; i++)
            {
                // Position from the right: in "215", '2' gets 3, '1' gets 2 and '5' gets 1.
                int index = InputString.Length - i;
                sbString.Append(trans(listchar[i], index));
            }
            FixString(ref sbString);
            this.mResult = sbString.ToString();
        }

        private void FixString(ref StringBuilder _strBld)
        {
            // Order matters: after "một mươi" becomes "mười", "mươi năm" no longer matches. For
            // example, "hai trăm một mươi năm " becomes "hai trăm mười lăm ".
            _strBld.Replace("mươi năm", "mươi lăm");
            _strBld.Replace("một mươi", "mười");
            _strBld.Replace("mươi một", "mươi mốt");
        }

        private string trans(string p, int index)
        {
            string result = dic[int.Parse(p)];
            // Positions 3, 6 and so on take the hundreds word, positions 2, 5 and so on take the
            // tens word, and all other positions take a group name.
            result += index % 3 == 0 ? "trăm " : index % 3 == 2 ? "mươi " : getdv(index);
            return result;
        }

        private string getdv(int index)
        {
            // A position with no entry, such as 1, gives an empty string because the failed lookup
            // is caught.
            string result = "";
            try
            {
                result = dicDV[index];
            }
            catch { }
            return result;
        }
    }
}
