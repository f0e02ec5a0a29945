/*
 * Sets up the Xamarin.Forms app: it combines the XAML and code-built resources, then on start
 * initialises storage, push notifications and tracking, shows the main page and follows any
 * pending push.
 */
using FFImageLoading.Forms;
using RepeatsApp.Globals;
using RepeatsApp.Tracking;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RepeatsApp
{
	public partial class App : Application
	{
		public App()
		{
			InitializeComponent();
            // App.Resources.cs builds the fonts, colours and styles the pages read; the keys of
            // App.xaml itself stay first.
            var appResources = Resources;
            InitializeResources();
            // The XAML dictionary is kept and whatever Resources holds after InitializeResources
            // is merged into it.
            appResources.MergedDictionaries.Add(Resources);
            Resources = appResources;

            CachedImage.FixedOnMeasureBehavior = true;
        }

        public static bool IsLoaded { get; set; }

        protected override async void OnStart ()
		{
			await StoredData.Init();
            PushNotifications.Init();

            Tracking.Tracking.Init();

            MainPage = new MyMaster();

            // Runs after MainPage is assigned, so push navigation has a page to act on.
            await PushNotifications.NavigateFromPush();

            // Becomes true only after every awaited step above completes.
            IsLoaded = true;
        }

        protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}
	}
}
