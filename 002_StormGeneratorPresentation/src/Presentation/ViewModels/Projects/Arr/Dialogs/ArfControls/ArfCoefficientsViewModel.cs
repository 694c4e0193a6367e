using ObdeTo.StormGenerator.Business.Projects.Arr.Models;
using ObdeTo.StormGenerator.Presentation.ViewModels.Infrastructure;


namespace ObdeTo.StormGenerator.Presentation.ViewModels.Projects.Arr.Dialogs.ArfControls
{
    public class ArfCoefficientsViewModel : ViewModel
    {
        /// <summary>
        /// Must be non-null before LoadFromModel or SaveToModel run, since both dereference it.
        /// </summary>
        private ArfCoefficients _model;

        private double _a;
        private double _b;
        private double _c;
        private double _d;
        private double _e;
        private double _f;
        private double _g;
        private double _h;
        private double _i;

        public double A
        {
            get { return _a; }
            set
            {
                _a = value;
                RaisePropertyChanged(() => A);
            }
        }

        public double B
        {
            get { return _b; }
            set
            {
                _b = value;
                RaisePropertyChanged(() => B);
            }
        }

        public double C
        {
            get { return _c; }
            set
            {
                _c = value;
                RaisePropertyChanged(() => C);
            }
        }

        public double D
        {
            get { return _d; }
            set
            {
                _d = value;
                RaisePropertyChanged(() => D);
            }
        }

        public double E
        {
            get { return _e; }
            set
            {
                _e = value;
                RaisePropertyChanged(() => E);
            }
        }

        public double F
        {
            get { return _f; }
            set
            {
                _f = value;
                RaisePropertyChanged(() => F);
            }
        }

        public double G
        {
            get { return _g; }
            set
            {
                _g = value;
                RaisePropertyChanged(() => G);
            }
        }

        public double H
        {
            get { return _h; }
            set
            {
                _h = value;
                RaisePropertyChanged(() => H);
            }
        }

        public double I
        {
            get { return _i; }
            set
            {
                _i = value;
                RaisePropertyChanged(() => I);
            }
        }

        public ArfCoefficientsViewModel(ArfCoefficients model)
        {
            _model = model;
        }

        public override void LoadFromModel()
        {
            // Writes the fields directly rather than through the setters, so no PropertyChanged is
            // raised for any coefficient; bindings see the values only if they read after this
            // runs.
            _a = _model.A;
            _b = _model.B;
            _c = _model.C;
            _d = _model.D;
            _e = _model.E;
            _f = _model.F;
            _g = _model.G;
            _h = _model.H;
            _i = _model.I;
        }

        public override void SaveToModel()
        {
            // All nine fields are copied at once; coefficients the user did not touch are written
            // back with what LoadFromModel set, or zero if it never ran.
            _model.A = _a;
            _model.B = _b;
            _model.C = _c;
            _model.D = _d;
            _model.E = _e;
            _model.F = _f;
            _model.G = _g;
            _model.H = _h;
            _model.I = _i;
        }
    }
}
