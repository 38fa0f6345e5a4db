/*
 * Walks a screen's view tree and its navigation view and gives each recognised control an id made
 * of the view name, the control-type key and a running index. It records the ids per type in a
 * View record shared through IdentificableView. BuildId reads the count already stored for a type,
 * and SetId then appends the new id, so the two must run in that order for the indexes to rise 0,
 * 1, 2. A control keeps any identifier it already has.
 */
using System.Collections.Generic;
using LantaVo.Portable.Utilities.Test;
using LantaVo.iOS.Views.Common.Controls.Buttons;

using UIKit;

namespace LantaVo.iOS.Utilities.Test
{
	/// <summary>
	/// Gives on-screen controls stable accessibility identifiers for UI tests. Every instance is
	/// scanned; the record is cached the first time a view name is seen, and later instances reuse it.
	/// </summary>
	public class ViewInterpreter
	{
		private readonly View _view = new View();

		public ViewInterpreter(UIView uiView, UIView navigationView, string viewName)
		{
			var view = IdentificableView.GetView(viewName);

			uiView.AccessibilityIdentifier = viewName;

			if (view == null)
			{
				_view.ViewName = viewName;

				// The screen's controls are numbered first and then the navigation view's, so
				// navigation controls continue the same counters.
				FindClickableElements(uiView);
				FindClickableElements(navigationView);

				IdentificableView.SetView(viewName, _view);
			}
			else
			{
				// A fresh record is still filled so that this instance's controls get ids from its
				// own counters; the cached record then replaces it, and the fresh one is dropped.
				_view.ViewName = viewName;

				FindClickableElements(uiView);
				FindClickableElements(navigationView);

				_view = view;
			}
		}

		private void FindClickableElements(UIView view)
		{
			foreach (UIView control in view.Subviews)
			{
				// Only views that have subviews of their own are classified. Their children are
				// visited first, so nested controls of a type get lower indexes than their
				// container.
				if (control.Subviews.Length > 0)
				{
					FindClickableElements(control);

					if (control is UITabBar)
					{
						var tabbar = control as UITabBar;

						foreach (UITabBarItem tabBarItem in tabbar.Items)
						{
							SetViewControls(tabBarItem);
						}
					}
					else if (control is UIButton || control is PrimaryButton)
					{
						SetViewControls(control as UIButton);
					}
					else if (control is UITextField)
					{
						SetViewControls(control as UITextField);
					}
					else if (control is UINavigationBar)
					{
						var navBar = control as UINavigationBar;

						foreach (UINavigationItem navigationItem in navBar.Items)
						{
							// Left items take precedence; right items are labelled only when the
							// item has no left items.
							if (navigationItem.LeftBarButtonItems != null)
							{
								foreach (UIBarButtonItem button in navigationItem.LeftBarButtonItems)
								{
									SetViewControls(button);
								}
							}
							else if (navigationItem.RightBarButtonItems != null)
							{
								foreach (UIBarButtonItem button in navigationItem.RightBarButtonItems)
								{
									SetViewControls(button);
								}
							}

						}
					}
					else if (control is UITableView)
					{
						SetViewControls(control as UITableView);
					}
				}
			}
		}

		private void SetViewControls(UITableView uITableView)
		{
			var id = BuildId(ClickableControlTypes.TableView);

			SetId(uITableView, ClickableControlTypes.TableView, id);
		}

		private void SetViewControls(UIBarButtonItem button)
		{
			var id = BuildId(ClickableControlTypes.NavigationItem);

			SetId(button, ClickableControlTypes.NavigationItem, id);
		}

		private void SetViewControls(UITextField uITextField)
		{
			var id = BuildId(ClickableControlTypes.TextField);

			SetId(uITextField, ClickableControlTypes.TextField, id);
		}

		private void SetViewControls(UIButton uIButton)
		{
			var id = BuildId(ClickableControlTypes.Button);

			SetId(uIButton, ClickableControlTypes.Button, id);
		}

		private void SetViewControls(UITabBarItem tabItem)
		{
			var id = BuildId(ClickableControlTypes.TabBarButton);

			SetId(tabItem, ClickableControlTypes.TabBarButton, id);
		}

		private string BuildId(string key)
		{
			var count = _view.ClickableControls.ContainsKey(key) ? _view.ClickableControls[key].Count : 0;

			// For example, with two ids already recorded under a type key for view Login, the next
			// id is Login, a colon, that key and _2.
			var id = $"{_view.ViewName}:{key}_{count}";

			return id;
		}

		private void SetId(UIKit.IUIAccessibilityIdentification control, string clickableType, string id)
		{
			if (_view.ClickableControls.ContainsKey(clickableType))
			{
				_view.ClickableControls[clickableType].Add(id);
			}
			else
			{
				_view.ClickableControls.Add(clickableType, new List<string>() { id });
			}

			// The id is recorded even when the control keeps an existing identifier, so the
			// counter still advances.
			if (string.IsNullOrEmpty(control.AccessibilityIdentifier))
			{
				control.AccessibilityIdentifier = id;
			}
		}
	}
}
