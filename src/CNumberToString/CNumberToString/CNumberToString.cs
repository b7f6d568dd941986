using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NumberToString {
    public class CNumberToString {
        /// <summary>
        /// removeEx runs on every read and rewrites mResult. A second read changes nothing, because
        /// the last "không trăm" no longer ends in an empty group.
        /// </summary>
        public string Result {
            get {
                removeEx(ref mResult);
                return mResult;
            }
        }

        /// <summary>
        /// This stays the result whenever the constructor returns early: empty input, more than two
        /// parts, or a non-digit.
        /// </summary>
        private string mResult = "chuỗi nhập không đúng!";

        private Dictionary<int, string> dic;

        private string InputString;

        private Dictionary<int, string> dicDV;

        public CNumberToString(string _InputString) {
            // sữa lại chuổi khi sử dụng sửa có thủ tự
            InputString = RepairString(_InputString.Trim());
            // tính toán phần thức và phần lẽ của chuổi đầu vào
            var splitString = InputString.Split(new[] { '.', ',' }, System.StringSplitOptions.RemoveEmptyEntries);

            // nếu nhiều hơn 2 phần số, báo lỗi và thoát
            if (splitString.Length > 2 || splitString.Length == 0) return;
            // nếu là 2 phần số thì chúng ta cắt bỏ đi số dư 9 sau dấu phẩy
            if (splitString.Length == 2)
                splitString[1] = splitString[1].Substring(0, System.Math.Min(splitString[1].Length, 2));

            // nếu chuỗi nhập lớn quá giá trị maxvalue cho 1 trường có kiểu dữ liệu int64 thì báo lỗi
            if (splitString[0].Length > 18) {
                mResult = "Số quá lớn";
                return;
            }

            // khởi tạo và thêm giá trị cho list
            var listNumber = new List<string>();
            // int.Parse on each single character rejects anything but a digit.
            for (var i = 0; i < splitString[0].Length; i++) {
                try {
                    // thêm từng phần tử vào mảng
                    listNumber.Add(splitString[0][i].ToString());

                    // nếu thêm phần tử đúng là số thì để xác nhận phần tử cuối cùng phải là số nếu không thì vẫn là lỗi và thoát khỏi hàm
                    var validNumber = int.Parse(listNumber.LastOrDefault());
                }
                catch {
                    // validNumber nếu thông báo lỗi thì thoát vì chuỗi chứa kí tự không phải là số
                    return;
                }
            }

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

            // This table is keyed by digit position counted from the right, with units at 1. Group
            // names sit at 4, 7, 10, 13 and 16. Position 1 is absent, so getdv returns "" for it.
            dicDV = new Dictionary<int, string>();
            dicDV.Add(0, "");
            dicDV.Add(4, "ngàn ");
            dicDV.Add(7, "triệu ");
            dicDV.Add(10, "tỉ ");
            dicDV.Add(13, "ngàn ");
            dicDV.Add(16, "triệu ");

            var sb = new StringBuilder();

            // tính toán giá trị cho phần thức
            for (var i = 0; i < listNumber.Count; i++) {
                // The rightmost digit gets index 1. For example, "1250" gives 4, 3, 2, 1, which
                // produces "một ngàn hai trăm năm mươi không ".
                var index = splitString[0].Length - i;
                sb.Append(trans(listNumber[i], index));
            }

            {
                // sao đó cộng tiếp với phần lẻ nếu có phần lẽ
                if (splitString.Length == 2) {
                    // tiếp theo chúng ta thêm chuỗi kiểm tra các giá trị sau dấu phẩy
                    var listDotNumber = new List<string>();
                    for (var i = 0; i < splitString[1].Length; i++) {
                        try {
                            // thêm từng phần tử vào mảng
                            listDotNumber.Add(splitString[1][i].ToString());

                            // nếu thêm phần tử đúng là số thì để xác nhận phần tử cuối cùng phải là số nếu không thì vẫn là lỗi và thoát khỏi hàm
                            var validNumber = int.Parse(listDotNumber.LastOrDefault());
                        }
                        catch {
                            // validNumber nếu thông báo lỗi thì thoát vì chuỗi chứa kí tự không phải là số
                            return;
                        }
                    }

                    // tiếp theo ta kiểm tra phần 9 dư sau đấu phẩy
                    var numberDot = -1;
                    // nếu chuyển giá trị, nếu nhận giá trị -1 thì là kí tự không hợp lệ, thoát ra luôn
                    int.TryParse(splitString[1], out numberDot);
                    if (numberDot == -1) return;
                    // A zero fraction such as "5,00" adds nothing, so it reads like "5".
                    if (numberDot > 0) {
                        var sbDot = new StringBuilder();
                        sbDot.Append("phẩy ");
                        // tính toán giá trị cho phần lẻ
                        for (var i = 0; i < listDotNumber.Count; i++) {
                            var index = splitString[1].Length - i;
                            sbDot.Append(trans(listDotNumber[i], index));
                        }

                        // sữa lại chuổi trả về
                        sbDot.Replace("không mươi", "không");
                        // This drops a trailing zero, so ",50" reads like ",5".
                        sbDot.Replace("mươi không", "");
                        // cộng chuổi
                        sb.Append(sbDot.ToString());
                    }
                }
                // sửa nại chuổi trả về
                FixString(ref sb);
                // đưa ra kết quả
                mResult = sb.ToString();
            }
        }

        private void removeEx(ref string mResult) {
            // "không trăm" is 10 characters, hence index + 10. Empty groups are peeled from the
            // end one at a time. For "1000000", "một triệu không trăm ngàn không trăm " first
            // loses the bare tail, then " ngàn", leaving "một triệu ". An occurrence at position 0
            // is never removed.
            var index = mResult.LastIndexOf("không trăm");
            if (index > 0 && new[] { "", "ngàn", "triệu" }.Contains(mResult.Substring(index + 10).Trim())) {
                mResult = mResult.Remove(index);
                removeEx(ref mResult);
            }
        }

        private string RepairString(string _InputString) {
            var index = 0;
            // index stays 0. Each leading '0' that is followed by another digit is cut, so "007"
            // becomes "7" and "000" becomes "0", while "0,5" is kept.
            while (index < _InputString.Length) {
                if (_InputString[index] == '0' && index + 1 < _InputString.Length && char.IsDigit(_InputString[index + 1]))
                    _InputString = _InputString.Substring(index + 1);
                else
                    break;
            }

            return _InputString;
        }
        /// <summary>
        /// Order matters. "một mươi" must come before "mươi một" so that 11 becomes "mười một", not
        /// "mười mốt". The "lẻ mốt" and "lẻ lăm" rewrites undo earlier ones once "không mươi" has
        /// turned into "lẻ": 105 becomes "một trăm lẻ năm".
        /// </summary>
        private void FixString(ref StringBuilder _strBld) {
            _strBld.Replace("mươi năm", "mươi lăm");
            _strBld.Replace("một mươi", "mười");
            _strBld.Replace("mươi một", "mươi mốt");
            _strBld.Replace("không mươi", "lẻ");
            _strBld.Replace("lẻ mốt", "lẻ một");
            _strBld.Replace("lẻ lăm", "lẻ năm");
            // This removes an empty tens-and-units pair, so 100 becomes "một trăm ".
            _strBld.Replace("lẻ không ", "");
            _strBld.Replace("mười không", "mười");
            _strBld.Replace("mươi không", "mươi");
            _strBld.Replace("triệu ngàn", "triệu");
            _strBld.Replace("tỉ triệu", "tỉ");
        }

        private string trans(string p, int index) {
            var strResult = dic[int.Parse(p)];
            // Position mod 3 picks the word: 0 is hundreds, 2 is tens, and 1 is units plus the
            // group name.
            strResult += index % 3 == 0 ? "trăm " : index % 3 == 2 ? "mươi " : getdv(index);
            return strResult;
        }

        private string getdv(int index) {
            var strReturn = "";
            try {
                // A missing key throws KeyNotFoundException, which is swallowed so positions
                // without a group name add nothing.
                strReturn = dicDV[index];
            }
            catch {
            }

            return strReturn;
        }
    }
}
