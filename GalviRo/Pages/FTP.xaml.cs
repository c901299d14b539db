using System;
using System.Windows.Controls;
using System.Configuration;
using System.Collections.Generic;
using GalviRo.Model;
using System.Windows.Threading;
using System.Threading;
using System.Windows;
using Lephone.Data;
using Condition = Lephone.Data.Condition;
using System.Linq;


namespace GalviRo.Pages
{
    public partial class FTP : UserControl
    {
        public FTP()
        {
            InitializeComponent();

            //Get FTP Setting
            string ftpServerIP = ConfigurationManager.AppSettings["ftpServerIP"];
            string ftpUserID = ConfigurationManager.AppSettings["ftpUserID"];
            FtpAddress.Text = ftpServerIP;
            FtpUser.Text = ftpUserID;

            //Check ToUpdate Page Count
            var timer = new DispatcherTimer();
            // 20,000,000 ticks of 100 ns each is 2 seconds between refreshes of the pending-page
            // count.
            timer.Interval = new TimeSpan(20000000);
            timer.Tick += timer_Tick;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Tick already runs on the UI thread for a DispatcherTimer, so this Invoke runs
            // synchronously in place; the count query blocks the UI each time.
            this.Dispatcher.Invoke(new Action(delegate { 
               // Every StuOperPageHistory row counts as a page waiting to be regenerated, so the
               // label shows the whole table's size.
               try
               {
                   var historyList = DbEntry.From<StuOperPageHistory>().Where(Condition.Empty).Select();
                   Count.Text = historyList.Count().ToString();
               }
               catch (Exception ex)
               {
                   // A database error is shown in place of the count and the next tick tries again.
                   Count.Text = ex.Message;
               }
            }));
        }

        #region 生成所有页面

        private void Button_Click_1(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs on a separate thread so the database work and FTP upload do not freeze the
            // window; the buttons are disabled here first, so a second click starts no second run.
            BtnAll.IsEnabled = false;
            BtnPart.IsEnabled = false;
            Thread createPage = new Thread(AllPage);
            createPage.Start();
        }

        public void AllPage() {
            // Controls can only be touched on the UI thread, so the busy state is set through the
            // Dispatcher before any work starts.
            this.Dispatcher.Invoke(new Action(delegate {
                IsBusy.Visibility = Visibility.Visible;
                IsBusy.IsIndeterminate = true;
                BtnAll.IsEnabled = false;
                BtnPart.IsEnabled = false;
            }));

            try
            {
                #region 添加操作历史

                // Queues an "Edit" history row for every news item, so the following UpdatePage treats
                // all pages as pending.
                List<News> newsList = DbEntry.From<News>().Where(Condition.Empty).Select();
                foreach (News item in newsList)
                {
                    StuOperPageHistory temp = new StuOperPageHistory()
                    {
                        CateId = item.CateId,
                        DataId = item.Id,
                        IsSimple = item.IsSimple,
                        OperName = "Edit"
                    };
                    temp.Save();
                }
                #endregion

                //Get FTP Setting
                string ftpServerIP = ConfigurationManager.AppSettings["ftpServerIP"];
                string ftpUserID = ConfigurationManager.AppSettings["ftpUserID"];
                string ftpPassword = ConfigurationManager.AppSettings["ftpPassword"];

                FTPHelper ftpHelper = new FTPHelper(ftpServerIP, ftpUserID, ftpPassword);
                ftpHelper.UpdatePage();
            }
            catch (Exception ex)
            {
                // A database or FTP error is shown; the busy state is then restored below.
                this.Dispatcher.Invoke(new Action(delegate { MessageBox.Show(ex.Message); }));
            }

            this.Dispatcher.Invoke(new Action(delegate
            {
                IsBusy.Visibility = Visibility.Hidden;
                IsBusy.IsIndeterminate = false;
                BtnAll.IsEnabled = true;
                BtnPart.IsEnabled = true;
            }));
        }

        #endregion

        #region 生成更新页面

        private void Button_Click_2(object sender, System.Windows.RoutedEventArgs e)
        {
            BtnAll.IsEnabled = false;
            BtnPart.IsEnabled = false;
            Thread createPage = new Thread(PartUpdate);
            createPage.Start();
        }

        /// <summary>
        /// Same as AllPage but without queuing, so only pages already in StuOperPageHistory are
        /// uploaded.
        /// </summary>
        public void PartUpdate()
        {
            this.Dispatcher.Invoke(new Action(delegate
            {
                IsBusy.Visibility = Visibility.Visible;
                IsBusy.IsIndeterminate = true;
                BtnAll.IsEnabled = false;
                BtnPart.IsEnabled = false;
            }));

            try
            {
                //Get FTP Setting
                string ftpServerIP = ConfigurationManager.AppSettings["ftpServerIP"];
                string ftpUserID = ConfigurationManager.AppSettings["ftpUserID"];
                string ftpPassword = ConfigurationManager.AppSettings["ftpPassword"];
                FTPHelper ftpHelper = new FTPHelper(ftpServerIP, ftpUserID, ftpPassword);
                ftpHelper.UpdatePage();
            }
            catch (Exception ex)
            {
                // A database or FTP error is shown, then the busy state is restored.
                this.Dispatcher.Invoke(new Action(delegate { MessageBox.Show(ex.Message); }));
            }

            this.Dispatcher.Invoke(new Action(delegate
            {
                IsBusy.Visibility = Visibility.Hidden;
                IsBusy.IsIndeterminate = false;
                BtnAll.IsEnabled = true;
                BtnPart.IsEnabled = true;
            }));
        }
        #endregion
    }
}
