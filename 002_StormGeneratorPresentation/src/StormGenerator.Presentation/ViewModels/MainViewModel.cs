/*
 * Holds the main window's state: its size, busy flag and text, menu, status bar, the open project
 * and the current folder. Each setter stores its value and raises a property-changed notification.
 * Title is built from a fixed prefix and the open project's title. It stays current by listening
 * to that project's TitleChanged event, and the subscription moves whenever CurrentProject is
 * replaced. The constructor hands this instance to the menu view model as its host.
 */
using System;
using ObdeTo.StormGenerator.Presentation.Services;
using ObdeTo.StormGenerator.Presentation.ViewModels.Interfaces;
using ObdeTo.StormGenerator.Presentation.ViewModels.Main;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;

namespace ObdeTo.StormGenerator.Presentation.ViewModels {
    public class MainViewModel : ViewModel, IShowProgressViewModel, IProjectHostViewModel {

        private const string TitlePrefix = "ARR STORM GENERATOR";

        private readonly IPresentationServices _services;

        private double _height;
        private double _width;

        private string _busyText;
        private bool _isBusy;

        private MainMenuViewModel _menu;
        private MainStatusBarViewModel _statusBar;

        private IProjectViewModel _currentProject;
        private string _currentFolder;

        public MainViewModel(IPresentationServices services) {

            _services = services;

            // Starting window size, 800 wide by 600 high.
            _height = 600;
            _width = 800;
            _menu = new MainMenuViewModel(_services, this);

            _statusBar = new MainStatusBarViewModel();

            _busyText = "";

            _isBusy = false;

        }

        /// <summary>
        /// Raised by the open project. Title is computed from the project's title and has no field
        /// of its own, so its change is announced here.
        /// </summary>
        private void CurrentProject_TitleChanged(object sender, EventArgs e) {
            RaisePropertyChanged(nameof(Title));
        }

        /// <summary>
        /// With no project, the null-conditional yields null and the result is the prefix plus a
        /// trailing space. With a project titled " - SPATIALLY VARYING" the result is "ARR STORM
        /// GENERATOR  - SPATIALLY VARYING".
        /// </summary>
        public string Title => $"{TitlePrefix} {CurrentProject?.Title}";

        public double Height {

            get => _height;
            set {
                _height = value;
                RaisePropertyChanged(nameof(Height));
            }

        }

        public double Width {

            get => _width;
            set {
                _width = value;
                RaisePropertyChanged(nameof(Width));
            }

        }

        public string BusyText {

            get => _busyText;
            set {
                _busyText = value;
                RaisePropertyChanged(nameof(BusyText));
            }

        }

        public bool IsBusy {

            get => _isBusy;
            set {
                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }

        }

        /// <summary>
        /// The current open project
        /// </summary>
        public IProjectViewModel CurrentProject {

            get => _currentProject;
            set {

                // Detaches from the outgoing project so its later title changes no longer reach
                // this view model.
                if (_currentProject != null) {
                    _currentProject.TitleChanged -= CurrentProject_TitleChanged;
                }

                _currentProject = value;
                // The new value is subscribed to without a null check, so it must be a non-null
                // project.
                _currentProject.TitleChanged += CurrentProject_TitleChanged;

                RaisePropertyChanged(nameof(CurrentProject));
                // Title depends on CurrentProject, so both changes are announced.
                RaisePropertyChanged(nameof(Title));

            }

        }

        public string CurrentFolder {

            get => _currentFolder;
            set {
                _currentFolder = value;
                RaisePropertyChanged(nameof(CurrentFolder));
            }

        }

        public MainMenuViewModel Menu {

            get => _menu;
            set {
                _menu = value;
                RaisePropertyChanged(nameof(Menu));
            }

        }

        public MainStatusBarViewModel StatusBar {

            get => _statusBar;
            set {
                _statusBar = value;
                RaisePropertyChanged(nameof(StatusBar));
            }

        }

    }
}
