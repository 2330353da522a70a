/*
 * Computes upper and lower limit deviations for a hole and a shaft tolerance class at an entered
 * nominal size, then shows the resulting fit and draws both tolerance zones. Typing a size, or
 * choosing an item in either list, parses the letter and grade into shared fields and runs
 * HoleDeviation and ShaftDeviation. ErrHandle then records each result, and ShowChart and Draw run
 * only when every part succeeded. The basis field decides which list is the base and which list
 * NoBaseList rebuilds to match it. The window position is kept in an ini file in the temp folder,
 * and the window tucks above the top screen edge when the mouse leaves it there.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;


namespace ToleranceFit
{
	/// <summary>
	/// Основное окно программы
	/// </summary>
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Path of the string resource dictionary picked by the last language choice.
		/// </summary>
		public static string strCulture;
		 
		/// <summary>
		/// Each side is held three ways: the full class name (N), the letter part (S) and the grade
		/// digits (V). The defaults describe the class pair H7/h6.
		/// </summary>
		string holeN = "H7";
		string shaftN = "h6";
		string holeS = "H";
		string shaftS = "h";
		string holeV = "7";
		string shaftV = "6";
		
		/// <summary>
		/// Error flags for size, hole and shaft, set by ErrHandle: 0 means ok, and any nonzero
		/// value hides Grid1.
		/// </summary>
		int sizeErr;
		int holeErr;
		int shaftErr;
		
		int basis;    // Признак отключенного списка: отверстия = 0, вала =1, задано 2
		double size;// Текущий размер
		/// <summary>
		/// Hole upper/lower (ES, EI) and shaft upper/lower (es, ei) deviations. After a successful
		/// calculation they hold table values divided by 1000.
		/// </summary>
		double ES, EI, es, ei; // Отклонения
		
		string IniPath; // Имя ini-файла
		
		/// <summary>
		/// Most recently merged language dictionary; ShowChart and the title read their texts from
		/// it, so it must be set before ShowChart runs.
		/// </summary>
		ResourceDictionary resourceDictionary;
		
		public MainWindow() {
			InitializeComponent();
			// The timer ends up stopped here; only the selection handlers start it, when a letter
			// without a grade is picked.
			timer.Interval = TimeSpan.FromMilliseconds(100);
			timer.Tick += Timer_Tick;
			timer.IsEnabled = true;
			timer.Stop();
		}

		// Загрузка формы 
		void Window_Loaded(object sender, RoutedEventArgs e) {
			ListHole.Visibility = ListShaft.Visibility = System.Windows.Visibility.Hidden;
			// Считывается последнее положение окна
			IniPath = System.IO.Path.GetTempPath() + "Tol.ini";
			// A missing or empty entry falls back to the default position (Left 500, Top 0).
			string str = INIfile.ReadIniData("Window", "Left", 256, IniPath);
			if (string.IsNullOrEmpty(str)) {
				Left = 500;
			} else {
				Left = Convert.ToDouble(str);
			}
			str = INIfile.ReadIniData("Window", "Top", 256, IniPath);
			if (string.IsNullOrEmpty(str)) {
				Top = 0;
			} else {
				Top = Convert.ToDouble(str);
			}

			// Loads the language before the size is set, because setting TxtSize raises
			// TextChanged and ShowChart reads resourceDictionary.
			Yuyan("hdSimplified");
			 
			TxtSize.Text = "100";
			// Checking RadHole fills the hole-basis list and selects item 1, which runs the first
			// full calculation through ListHole_SelectionChanged.
			RadHole.IsChecked = true;
			
		}
		
		
		// Обработка события изменения языка
		void MenuItem_Click(object sender, RoutedEventArgs e)
		{
		   MenuItem 	menuItem = sender as MenuItem;
		   Yuyan(menuItem.Name);
		}
		void Yuyan(string str)
		{
		    // An unrecognised menu name leaves strCulture at its previous value.
		    switch (str){
		     	case "hdSimplified":
		     		strCulture = "Resources/StringResource.zh-CN.xaml";
		     		break;
		     	case "hdTraditional":
		     		strCulture = "Resources/StringResource.zh-TW.xaml";
		     		break;
		     	case "hdEnglish":
		     		strCulture = "Resources/StringResource.en-US.xaml";
		     		break;
		     	}
		     	
		    resourceDictionary = new ResourceDictionary() { Source = new Uri(strCulture, UriKind.RelativeOrAbsolute) };
	     	// Each call appends another dictionary, and WPF lookups find the last-added one first,
	     	// so the newest language wins.
	     	Resources.MergedDictionaries.Add(resourceDictionary);
	     	// Название окна содержит номер версии установок программы
	     	Title = Convert.ToString(resourceDictionary["00"])+"   v" +  Assembly.GetExecutingAssembly().GetName().Version.ToString();
			ShowChart();
			UpdateLayout();

			

		}

		// Отображение всех отверстий или всех валов
		void RadSysFits_Checked(object sender, RoutedEventArgs e)
		{
			ListHole.Visibility = ListShaft.Visibility = System.Windows.Visibility.Hidden;
			// RadHole makes the hole the base (basis 0) and RadShaft makes the shaft the base
			// (basis 1). Any other button sets basis 2, which fills both lists with letters valid
			// for the current size. Setting SelectedIndex to 1 raises the list's SelectionChanged,
			// which performs the calculation.
			switch (((RadioButton)sender).Name){
				case "RadHole":
					ListShaft.ItemsSource = null;
					basis = 0;
					ArrayList hl = ListData.HoleBasisList();
					ListHole.ItemsSource = hl;
					ListHole.SelectedIndex = 1;
					break;
				case "RadShaft":
					ListHole.ItemsSource = null;
					ListShaft.ItemsSource = null;
					basis = 1;
					ArrayList lsb = ListData.ShaftBasisList();
					ListShaft.ItemsSource = lsb;
					ListShaft.SelectedIndex = 1;
					break;
				default:
					basis = 2;
					ArrayList hlist = ListData.HoleLetterList(size);
					ListHole.ItemsSource = hlist;
					ArrayList lslist = ListData.ShaftLetterList(size);
					ListShaft.ItemsSource = lslist;
					break;
			}
		}		
		
		// Вспомогательная функция для выбора сочетаний, изменение размера
		int Search(double s, int[] a)
		{
			// Returns the index of the first entry not less than s, or a.Length if none is. For
			// example, s=5 in {3,6,10} gives 1, and s=20 gives 3.
			int m = a.Length;
			int i;
			for (i = 0; i < m; i++){
				if (s <= a[i])break;
			}
			return i;
		} 
			
		// Вычисление предельных отклонений отверстия по сочетанию из списка отверстий
		int HoleDeviation()
		{
			// Returns 1 on failure and 0 on success. Without a grade nothing can be computed.
			if (holeV == "") {
				return 1;
			}
			if (size <= 1) {
				if (holeS == "A" || holeS == "B" || (holeS == "N" && Convert.ToInt32(holeV) > 8)) {
					return 1;
				}
			}
			
			int index = Search(size, TOLdata.Gcc);
			
			// value - индекс квалитета
			int value = (holeV == "01") ? 0 : Convert.ToInt16(holeV) + 1;
			// The grade column is the grade plus one, with "01" mapped to column 0. For example,
			// grade 7 reads column 8. A table value of 9999 is reported as error 1.
			double kValue = TOLdata.GC[index, value];
			
			if (kValue == 9999) {
				return 1;
			}
			
			// H puts the zone on zero (EI=0, ES=tolerance), and JS splits it evenly, e.g. a
			// tolerance of 35 gives ±17.5.
			if (holeS == "H") {
				ES = kValue;
				EI = 0;
			} else if (holeS == "JS") {
				ES = kValue / 2;
				EI = -ES;
			} else {
				// Finds the Ksy column whose letter matches and whose grade range covers holeV.
				// That column selects the fundamental deviation in Kpc.
				int ksy_index = -1;
				for (int i = 0; i < TOLdata.Ksy.GetLength(1); i++) {
					if (holeS.Equals(TOLdata.Ksy[0, i]) && Convert.ToInt16(holeV) >= Convert.ToInt16(TOLdata.Ksy[1, i]) && Convert.ToInt16(holeV) <= Convert.ToInt16(TOLdata.Ksy[2, i])) {
						ksy_index = i;
						break;
					}
				}
				
				// kpc - 最终的偏移值
				int pcc_index = Search(size, TOLdata.Pcc);
				double kpc = TOLdata.Kpc[pcc_index, ksy_index];
				if (kpc == 9999) {
					return 1;
				}
				
				// Over 3 up to 500, K, M and N of grades 3 to 8, and P and every letter after it of
				// grades 3 to 7, get the step between this grade and the next finer one.
				if (size > 3 && size <= 500 && Convert.ToInt16(holeV) >= 3 && Convert.ToInt16(holeV) <= 8 && ((holeS.Equals("K") || holeS.Equals("M") || holeS.Equals("N")) || (string.Compare(holeS, "P", true) >= 0 && Convert.ToInt16(holeV) <= 7))) {
					// Worked case: a column value of 35 at this grade and 22 at the next finer
					// grade adds 13 to kpc.
					kpc += kValue - TOLdata.GC[index, value - 1];
				}
				 
				// Letters up to H (case-insensitive comparison) take the table value as the lower
				// deviation, and later letters take it as the upper one. JS never reaches here
				// because it was handled above.
				if (string.Compare(holeS, "H", true) <= 0) {
					EI = kpc;
					ES = EI + kValue;
				} else {
					// For M6 over 250 up to 315, the upper deviation is forced to -9 before
					// scaling, replacing the table-plus-step value.
					if (holeN == "M6" && size > 250 && size <= 315) {
						kpc = -9;
					}
					ES = kpc;
					EI = ES - kValue;
				}
			}

			// Scaling by 1000 happens only on success, so a failed call leaves the earlier values
			// partly overwritten or untouched.
			ES /= 1000;
			EI /= 1000;
			LabKsc.Text = MyFormat(ES);
			LabKxc.Text = MyFormat(EI);
			return 0;
		}
		// Вычисление предельных отклонений вала по сочетанию из списка валов
		int ShaftDeviation()
		{
			// Mirrors HoleDeviation for the shaft: same column rule, same 9999 check, 1 on failure
			// and 0 on success.
			if (shaftV == "") {
				return 1;
			}
			if (size <= 1) {
				if (shaftS == "a" || shaftS == "b") {
					return 1;
				}
			}

			int gc = (shaftV.Equals("01")) ? 0 : Convert.ToInt16(shaftV) + 1;
			int gcIndex = Search(size, TOLdata.Gcc);
			double zValue = TOLdata.GC[gcIndex, gc];
			if (zValue == 9999) {
				return 1;
			}
			// h has its upper deviation on zero, and js is symmetric about zero.
			if (shaftS == "h"){
				es = 0;
				ei = -zValue;
			} else if (shaftS == "js") {
				es = zValue / 2;
				ei = -es;
			} else {
				int zsyIndex = -1;
				for (int i = 0; i < TOLdata.Zsy.GetLength(1); i++) {
					if (shaftS.Equals(TOLdata.Zsy[0, i]) && Convert.ToInt16(shaftV) >= Convert.ToInt16(TOLdata.Zsy[1, i]) && Convert.ToInt16(shaftV) <= Convert.ToInt16(TOLdata.Zsy[2, i])) {
						zsyIndex = i;
						break;
					}
				}
				int pcIndex = Search(size, TOLdata.Pcc);
				double zpc = TOLdata.Zpc[pcIndex, zsyIndex];
				if (zpc == 9999){
					return 1;
				}
				// For shafts, letters up to h get the table value as the upper deviation and later
				// letters get it as the lower one, the opposite of the hole rule.
				if (string.Compare(shaftS, "h", true) <= 0) {
					es = zpc;
					ei = es - zValue;
				}else{
					ei = zpc;
					es = ei + zValue;
				}
			}
			es /= 1000;
			ei /= 1000;
			LabZsc.Text = MyFormat(es);
			LabZxc.Text = MyFormat(ei);
			return 0;
		}
		// Функция форматирования отклонений
		string MyFormat(double s)
		{
			// Rounds to 4 decimals and shows the magnitude behind a full-width sign. For example,
			// -0.0254 becomes "－0.0254", while an exact zero gets a full-width space instead of a
			// sign.
			double o = Math.Round(s, 4);
			o = Math.Abs(o);
			if (s == 0) {
				return "　0";
			}
			if (s > 0) {
				return "＋" + o.ToString();
			}
			return "－" + o.ToString();
		}
		
		// Отображение ошибок размера, отверстия и вала
		void ErrHandle(int index, int err) {
			// index selects the part (0 size, 1 hole, 2 shaft) and err is 0 or 1.
			if (index == 0)
				sizeErr = err;
			else if (index == 1)
				holeErr = err;
			else
				shaftErr = err;

			// Packs part and result into one code. For example, a hole error gives 11 and shows
			// the warning in image2. Codes other than these six change no image, but the flag is
			// still stored.
			int errCheck = 10 * index + err;
			switch (errCheck) {
				case 0:
					image1.Source = null;
					TxtHole.IsEnabled = TxtShaft.IsEnabled = true;
					break;
				case 1:
					image1.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Warning.png", UriKind.Relative));
					// While the size is invalid, the hole and shaft text boxes are disabled.
					TxtHole.IsEnabled = TxtShaft.IsEnabled = false;
					break;
				case 10:
					image2.Source = null;
					break;
				case 11:
					image2.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Warning.png", UriKind.Relative));
					break;
				case 20:
					image3.Source = null;
					break;
				case 21:
					image3.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/Resources/Warning.png", UriKind.Relative));
					break;
			}
			// The result grid stays hidden while any of the three flags is nonzero.
			Grid1.Visibility = (sizeErr + holeErr + shaftErr > 0) ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
		}
		
		// Ввести или переделать размер
		void TxtSize_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Rejects empty input, text that does not parse with invariant culture, zero, and
			// sizes above 3150.
			TxtSize.Text = TxtSize.Text.Trim();
			if (TxtSize.Text == "") {
				ErrHandle(0, 1);
				return;
			}
			try{
				size = double.Parse(TxtSize.Text, CultureInfo.InvariantCulture);
			}
			catch{
				ErrHandle(0, 1);
				return;
			}
			if (size == 0) {
				ErrHandle(0, 1);
				return;
			}
			if (size > 3150) {
				ErrHandle(0, 1);
				return;
			}
			// Rebuilds the non-base list for the new size before both deviations are recomputed.
			NoBaseList();
			LabelGC.Content = size.ToString();
			int HoleDeviationErr = HoleDeviation();
			ErrHandle(1, HoleDeviationErr);
			int shaftDeviationErr = ShaftDeviation();
			ErrHandle(2, shaftDeviationErr);
			
			// The size warning is cleared only when both the hole and the shaft calculation
			// succeed.
			if (HoleDeviationErr + shaftDeviationErr == 0){
				ErrHandle(0, 0);
				ShowChart();
				Draw();
			}
		}
		
		// Вызов окна помощи
		void MenHelp_Click(object sender, RoutedEventArgs e){
			WinHelp winHelp = new WinHelp();
			winHelp.ShowDialog();
		}

		// При активации окно возвращается на экран
		void MainForm_Activated(object sender, EventArgs e)
		{
			if (Top < 0) {
				Top = 0;
			}
		}

		// сворачивает и разворачивает главное окно
		void MainForm_StateChanged(object sender, EventArgs e)
		{
			// Minimising while docked at the top instead restores the window. A hidden window is
			// brought back to Top 0, and a visible one is tucked up, leaving one pixel row
			// showing.
			if (this.WindowState == System.Windows.WindowState.Minimized && Top < 1) {
				WindowState = System.Windows.WindowState.Normal;
				if (Top < 0) {
					Top = 0;
				} else {
					Top = 1 - Height;
				}
			}
		}
		
		// При активации окно возвращается на экран
		void Window_Activated(object sender, EventArgs e)
		{
			if (Top < 0) {
				Top = 0;
			}
		}
		
		// Наведение мыши показывает окно, уход мыши прячет его за верхний край экрана
		void Window_MouseEnter(object sender, MouseEventArgs e)
		{
			if (Top < 0) {
				Top = 0;
			}
		}
		void Window_MouseLeave(object sender, MouseEventArgs e)
		{
			// Only a window within 3 pixels of the top edge is tucked up, with its last pixel row
			// left on screen so MouseEnter can bring it back.
			if (Top < 3) {
				Top = 1 - Height;
			}
		}
		
		// подтверждение размера отверстия
		void ListHole_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// A null item occurs while ItemsSource is being replaced.
			if (ListHole.SelectedItem == null) return;
			TxtHole.Text = ListHole.SelectedItem.ToString();
			
    		// An item that has only digits, such as an entry from the grade list, keeps the
    		// previous letter.
    		string str = Regex.Match(TxtHole.Text, @"\D+").Value;
    		if (str != "")holeS = str;
    		holeV = Regex.Match(TxtHole.Text, @"\d+").Value; // holeV = "1" Номер квалитета
    		holeN = holeS + holeV;
			TxtHole.Text = LabHole.Text = holeN;
			int err;
			// With both lists free, a bare letter has no grade yet. The timer then swaps in that
			// letter's grade list after 100 ms.
			if (basis == 2){
				if (holeV != ""){
					ArrayList arr = ListData.HoleLetterList(size);
					ListHole.ItemsSource = arr;
					err = HoleDeviation();
				}else{
					timer.Start();
					return;
				}
			}else{
				err = HoleDeviation();
				// With a hole base, the shaft list is rebuilt and NoBaseList's index is selected,
				// which can raise ListShaft_SelectionChanged in turn.
				if (basis == 0)
					ListShaft.SelectedIndex = NoBaseList();
			}
			if (err > 0) {
				ErrHandle(1, err);
				return;
			}
			if (holeV != ""){
				ListHole.Visibility = System.Windows.Visibility.Hidden;
				ErrHandle(1, 0);
				ShowChart();
				Draw();
			}
		}
		// подтверждение размера вала
		void ListShaft_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (ListShaft.SelectedItem == null) return;
			TxtShaft.Text = ListShaft.SelectedItem.ToString();

			// Same parsing and flow as the hole handler, with the hole and shaft roles swapped.
			string str = Regex.Match(TxtShaft.Text, @"\D+").Value;
			if (str != "") shaftS = str;
			shaftV = Regex.Match(TxtShaft.Text, @"\d+").Value;
			shaftN = shaftS + shaftV;
			TxtShaft.Text = LabShaft.Text = shaftN;
			int err;
			if (basis == 2){
				if (shaftV != ""){
					ArrayList arr = ListData.ShaftLetterList(size);
					ListShaft.ItemsSource = arr;
					err = ShaftDeviation();
				}else{
					timer.Start();
					return;
				}
			}else{
				err = ShaftDeviation();
				if (basis == 1)
					ListHole.SelectedIndex = NoBaseList();
			}
			if (err > 0) {
				ErrHandle(2, 1);
				return;
			}
			if ( shaftV != "") {
				ListShaft.Visibility = System.Windows.Visibility.Hidden;
				ErrHandle(2, 0);
				ShowChart();
				Draw();
			}
		}
		// Заполнение списка для неосновной детали
		int NoBaseList()
		{
			// Returns the index to preselect in the rebuilt list. For basis 2 it stays 0 and both
			// letter lists are refilled.
			ArrayList list = new ArrayList();
			int index = 0;
			switch (basis){
				case 0:
					index = ListData.ShaftNoBaseList(ref list, holeN, size);
					ListShaft.ItemsSource = list;
					break;
				case 1:
					index = ListData.HoleNoBasisList(ref list, shaftN, size);
					ListHole.ItemsSource = list;
					break;
				case 2:
					ArrayList hlist = ListData.HoleLetterList(size);
					ListHole.ItemsSource = hlist;
					ArrayList lslist = ListData.ShaftLetterList(size);
					ListShaft.ItemsSource = lslist;
					break;
			}
			return index;
		}

		// Обработка задержки времени
		void Timer_Tick(object sender, EventArgs e)
		{
			// Single-shot: stops first, then replaces the list of every side still missing a grade
			// with that letter's grades, and flags it as an error until a grade is chosen.
			timer.Stop();
			ArrayList list;
			if (holeV == ""){
				list = ListData.Mnumberlist(holeS, size);
				ListHole.ItemsSource = list;
				ErrHandle(1, 1);
			}
			if (shaftV == ""){
				list = ListData.Mnumberlist(shaftS, size);
				ListShaft.ItemsSource = list;
				ErrHandle(2, 1);
			}
		}

		void TxtSize_GotFocus(object sender, RoutedEventArgs e)
		{
			ListHole.Visibility = ListShaft.Visibility = System.Windows.Visibility.Hidden;
		}
		void TxtHole_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Clicking a text box toggles its own list and always hides the other list.
			ListHole.Visibility = ListHole.IsVisible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
			ListShaft.Visibility = System.Windows.Visibility.Hidden;
		}
		void TxtShaft_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			ListShaft.Visibility = ListShaft.IsVisible ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
			ListHole.Visibility = System.Windows.Visibility.Hidden;
		}
		


		
		void MenAbout_Click(object sender, RoutedEventArgs e)
		{
			WinAbout winAbout = new WinAbout();
			winAbout.Owner = this;
			winAbout.ShowDialog();
		}	
		
		// Показать таблицу
		void ShowChart()
		{
				// Upper difference ES-ei and lower difference EI-es. For H7/h6 with ES=0.035,
				// EI=0, es=0 and ei=-0.022, these are 0.057 and 0, which selects key 12.
				double KszZsz = ES-ei;
				double KxcZxc = EI - es;
				// Both differences decide the fit text (keys 12, 13, 14), and each difference's
				// sign picks its own label.
				if (KszZsz > 0 && KxcZxc >= 0) {
					TblFit.Text = Convert.ToString(resourceDictionary["12"]);
				}else if (KszZsz <= 0 && KxcZxc < 0){
					TblFit.Text = Convert.ToString(resourceDictionary["14"]);
				} else {
					TblFit.Text = Convert.ToString(resourceDictionary["13"]);
				}
				if (KszZsz > 0) {
					TblUt.Text = Convert.ToString(resourceDictionary["15"]);
				} else {
					TblUt.Text = Convert.ToString(resourceDictionary["18"]);
				}
				if (KxcZxc < 0) {
					TblDt.Text = Convert.ToString(resourceDictionary["17"]);
				} else {
					TblDt.Text = Convert.ToString(resourceDictionary["16"]);
				}
				TblUv.Text = MyFormat(KszZsz);
				TblDv.Text = MyFormat(KxcZxc);
		}
		
		// рисунок
		void Draw()
		{
			// The largest absolute deviation scales the drawing, so it reaches half the canvas
			// height.
			double max = Math.Abs(ES);
			if (Math.Abs(EI) > max) max = Math.Abs(EI);
			if (Math.Abs(es) > max) max = Math.Abs(es);
			if (Math.Abs(ei) > max) max = Math.Abs(ei);

			// The zero line lies at mid-height and y grows downward. For example, with H=100 and
			// max 0.035, ES=0.035 maps to y=0.
			double H = CanTuli.ActualHeight / 2;
			double k = H / max;
			double y0 = H - EI * k;
			// Zone heights are kept at 1 pixel or more, so a zero-width zone still shows.
			double y1 = (ES - EI) * k; y1 = y1 < 1 ? 1 : y1;
			double y01 = y0 - y1;
			double y2 = H - es * k;
			double y12 = (es - ei) * k; y12 = y12 < 1 ? 1 : y12;
			double y23 = y2 + y12;
			
			
			double delt = 6;
			// Two zones of width w sit between three 6-pixel gaps, with the hole at x0 and the
			// shaft at x2. x3 is the right edge less one gap.
			double w = (CanTuli.ActualWidth - 3 * delt) / 2;
			double x0 = delt;
			double x2 = 2 * delt + w;
			double x3 = 2 * (delt + w);
			CanTuli.Children.Clear();
			Canvas panel = CanTuli;
			PrintText(panel, x0 + 3, y01 - 11, "ES", Brushes.Black, 8);
			PrintText(panel, x0 + 3, y0 + 1, "EI", Brushes.Black, 8);
			PrintText(panel, x3 - 13, y2 - 11, "es", Brushes.Black, 8);
			PrintText(panel, x3 - 13, y23 + 1, "ei", Brushes.Black, 8);
			double limnx = x0 + 2, limnx1 = x3 - 15;
			// When a label would sit on the zero line, the line segment next to it starts further
			// in, leaving a gap around the text.
			if (Math.Abs(y01 - 6 - H) < 5) {
				limnx = x0 + 14;
			} else if (Math.Abs(y0 + 6 - H) < 5) {
				limnx = x0 + 11;
			}
			if (Math.Abs(y2 - 5.5 - H) < 4.5) {
				limnx1 = x3 - 3;
			} else if (Math.Abs(y23 + 6 - H) < 5) {
				limnx1 = x3 - 4;
			}
			// The zero line is drawn in three segments so the label gaps stay open.
			DrawLine(panel, 0, H, x0 + 2, H, Brushes.Black);
			DrawLine(panel, limnx, H, x3 - 15, H, Brushes.Black);
			DrawLine(panel, limnx1, H, CanTuli.ActualWidth, H, Brushes.Black);
			// The hole zone is drawn in green and the shaft zone in red.
			DrawRectangle(panel, x0, y0 - y1, w, y1, Brushes.Green);
			DrawRectangle(panel, x2, y2, w, y12, Brushes.Red);
		}

		// Вспомогательные функции рисования
		void PrintText(Canvas panel, double x, double y, string text, Brush brush, double fontSize){
			TextBlock myText = new TextBlock();
			myText.Text = text;
	        myText.FontSize = fontSize;
	        myText.Foreground = brush;
			panel.Children.Add(myText);
			Canvas.SetLeft(myText, x);
			Canvas.SetTop(myText, y);
		}
		void DrawLine(Canvas panel, double x1, double y1, double x2, double y2, Brush brush){
			Line myLine = new Line();
            myLine.Y1 = y1; // y`
            myLine.Y2 = y2; // y``
            myLine.X1 = x1;// x`
            myLine.X2 = x2;// x``
            myLine.Stroke = brush;
            myLine.StrokeThickness = 1;
            panel.Children.Add(myLine);
		}
		void DrawRectangle(Canvas panel, double x, double y, double width, double height, Brush brush){
			Rectangle myRectangle = new Rectangle();
			myRectangle.Width = width;    
			myRectangle.Height = height;
			myRectangle.Fill = brush;
			panel.Children.Add(myRectangle);
			Canvas.SetLeft(myRectangle, x);
			Canvas.SetTop(myRectangle, y);
		}

		void TxtSize_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			// Checks the text as it would look with the selection removed and the new characters
			// appended. It allows up to 4 integer digits and up to 3 decimals, so "1234.5" passes
			// and "12345" is rejected.
			string newStr = NoSelect(TxtSize.Text, TxtSize.SelectedText);
			// Использовать регулярные правила, чтобы сделать решение о том, есть ли ввод вводимых символов между 0-9 и.
			e.Handled = !(Regex.IsMatch(newStr + e.Text, @"^\d{0,4}(\.\d{0,3})?$"));
		}
		// Удаление выделенного текста из строки
		static string NoSelect(string text, string str)
		{
			// Removes the first occurrence of the selected text. An empty selection matches at 0
			// and removes nothing.
			int i = text.IndexOf(str);
			if (i >= 0) {
				return text.Remove(i, str.Length);
			}
			return text;
		}
		void Window_Closed(object sender, EventArgs e)
		{
			// Saves the position that Window_Loaded reads on the next start.
			INIfile.WriteIniData("Window", "Left", string.Format("{0}", Left), IniPath); // сохранить положение окна
			INIfile.WriteIniData("Window", "Top", string.Format("{0}", Top), IniPath);
		}
		/// <summary>
		/// Started by the selection handlers; Timer_Tick runs on the UI thread.
		/// </summary>
		readonly DispatcherTimer timer = new DispatcherTimer();
	}
}
