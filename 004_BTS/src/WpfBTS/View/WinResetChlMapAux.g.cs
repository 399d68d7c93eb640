#pragma warning disable 1591

namespace WpfBTS.View {
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shell;
    using WpfBTS.Controls;
    
    
    /// <summary>
    /// WinResetChlMapAux
    /// </summary>
    public partial class WinResetChlMapAux : WpfControl.Controls.WindowPopup, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        
        #line 31 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
        internal System.Windows.Controls.Grid DevsGrid;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/BTS;component/view/chlmenu/winresetchlmapaux.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 3:
            this.DevsGrid = ((System.Windows.Controls.Grid)(target));
            
            #line 31 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            this.DevsGrid.PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.DevsGrid_PreviewMouseDown);
            
            #line default
            #line hidden
            
            #line 31 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            this.DevsGrid.PreviewDrop += new System.Windows.DragEventHandler(this.DevsGrid_PreviewDrop);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 99 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            ((System.Windows.Controls.Grid)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.ChlGrid_PreviewMouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 101 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            ((System.Windows.Controls.Grid)(target)).PreviewMouseMove += new System.Windows.Input.MouseEventHandler(this.ChlGrid_PreviewMouseMove);
            
            #line default
            #line hidden
            break;
            case 2:
            
            #line 148 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            ((System.Windows.Controls.Grid)(target)).PreviewMouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.ChlGrid_PreviewMouseLeftButtonDown);
            
            #line default
            #line hidden
            
            #line 150 "..\..\..\..\View\ChlMenu\WinResetChlMapAux.xaml"
            ((System.Windows.Controls.Grid)(target)).PreviewMouseMove += new System.Windows.Input.MouseEventHandler(this.ChlGrid_PreviewMouseMove);
            
            #line default
            #line hidden
            break;
            }
        }
    }
}

#pragma warning restore 1591
