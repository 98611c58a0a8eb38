/*
 * Lets the user share an import summary. Each share method builds a web address from the album and
 * track counts set by the caller and opens it with Process.Start; Back returns to the album list.
 */
using System;
using System.Diagnostics;
using belsaRix.Integration.Interfaces;

namespace belsaRix.Application.ViewModels
{
	public class ImportCompletedViewModel : ViewModel
	{
		private const string FacebookAppID = "YOUR_FACEBOOK_APP_ID";
		private const string WebsiteUrl = "http://www.coverapp.example/";
		private const string RedirectUrl = "http://www.facebook.com/";
		public int UpdatedAlbums {get; set;}
		public int UpdatedTracks {get; set;}
		
		private string StatusTemplate { get {
			return string.Format("I just imported {0} new album artworks to {1} tracks into iTunes using belsaRix", UpdatedAlbums, UpdatedTracks);
		}}
		
		public void ShareOnFacebook()
		{
			// EscapeUriString escapes spaces and similar characters but leaves & and = alone. The
			// whole parameter string can therefore be escaped at once and still split into
			// separate parameters.
			Process.Start(string.Format("http://www.facebook.com/dialog/feed?{0}",
				Uri.EscapeUriString(string.Format("app_id={0}&link={1}&name={2}&redirect_uri={3}",
					FacebookAppID, WebsiteUrl, StatusTemplate, RedirectUrl))));
		}
		
		public void ShareOnTwitter()
		{
			Process.Start(string.Format("http://twitter.com/intent/tweet/?text={0}&via=coverapp",
				Uri.EscapeUriString(string.Format("{0} {1}", StatusTemplate, WebsiteUrl))));
		}
		
		public void ShareOnGooglePlus()
		{
		}
		
		public void Back()
		{
			Shell.SwitchView<AlbumListViewModel>();
		}
	}
}
