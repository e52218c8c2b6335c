/*
 * Builds a framed window from copies of one tile prefab, laid out around this object's position.
 * Start caches the tile's SpriteRenderer, then SetView builds the frame and shows or hides every
 * child renderer. CreateWindow sizes the frame as width by height tiles and places four corners
 * and four edge runs. It parents each tile to this transform with a PosType number, and adds a
 * BoxCollider2D when isCollider is set. Every SetView call builds a new set of tiles.
 */
using UnityEngine;

namespace Library
{
    // 2Dスプライトで動くダイアログのスクリプト
    public class Window2D : MonoBehaviour 
    {
        /// <summary>
        /// The int value of each member is what CreateLine passes to SetFrame: leftTop 0, rightTop
        /// 1, leftBottom 2, rightBottom 3, vertical 4, horizon 5.
        /// </summary>
        enum PosType
        {
            leftTop = 0,
            rightTop,
            leftBottom,
            rightBottom,
            vertical,
            horizon,
        };

        // フレームウインドウprefab
        public AnimatorFrameControler window = null;

        // ウインドウサイズ
        public int width = 0;
        public int height = 0;

        // ウインドウ表示
        public bool isView = true;

        // 枠組みの当たり判定
        public bool isCollider = true;

        
        private float _worldWidth = 0;
        private float _worldHeight = 0;	// 作りたいウインドウのサイズ

        private BoxCollider2D _collider = null;			// 当たり判定

        /// <summary>
        /// Cached in Start, and every sizing and placing step reads it, so SetView must not run
        /// before Start.
        /// </summary>
        private SpriteRenderer _spriteRenderer = null;

        public void SetView( bool set )
        {
            CreateWindow();
            foreach( Transform t in transform )
            {
                if( t.renderer != null )
                {
                    t.renderer.enabled = set;
                }
            }
        }

        /// <summary>
        /// For example, a 0.5 by 0.25 tile with width 4 and height 3 gives a 2.0 by 0.75 frame.
        /// </summary>
        void CalcSize()
        {
            Vector2 winSize = new Vector2( _spriteRenderer.GetWidth(), _spriteRenderer.GetHeight() );
            _worldWidth = winSize.x * width;
            _worldHeight = winSize.y * height;
        }

        void AddCollider()
        {
            // 当たり判定
            _collider = gameObject.AddComponent<BoxCollider2D>();
            Vector2 v = new Vector2();
            // One tile is added on each axis, giving 2.5 by 1.0 for the CalcSize example.
            v.x = _worldWidth + _spriteRenderer.GetWidth();
            v.y = _worldHeight + _spriteRenderer.GetHeight();
            _collider.size = v;
        }

        void CreateWindow()
        {
            CalcSize();
            float wpos = _worldWidth;
            float hpos = _worldHeight;
            float tileWidth = window.GetSpriteRenderer().GetWidth();
            float tileHeight = window.GetSpriteRenderer().GetHeight();
            // Start points relative to this object. The corners sit at half the frame size each
            // way. The top and bottom runs start one tile right of the left corners, and the left
            // and right runs start one tile below the top corners.
            Vector2[] windowpos = new Vector2[]
            {
                // 左上
                new Vector2( -wpos / 2 , hpos / 2 ),
                // 右上
                new Vector2( wpos / 2 , hpos / 2 ),
                // 左下
                new Vector2( -wpos / 2 , -hpos / 2 ),
                // 右下
                new Vector2( wpos / 2 , -hpos / 2 ),
                // 上
                new Vector2(-wpos/2+tileWidth,hpos/2),
                // 下
                new Vector2(-wpos/2+tileWidth,-hpos/2),
                // 左
                new Vector2(-wpos/2,hpos/2-tileHeight),
                // 右
                new Vector2(wpos/2,hpos/2-tileHeight),
            };

            // 方向
            Vector2[] vec = new Vector2[]
            {
                // 左上				
                new Vector2( 0 , 0 ),
                // 右上
                new Vector2( 0 , 0 ),
                // 左下
                new Vector2( 0 , 0 ),
                // 右下
                new Vector2( 0 , 0 ),
                // 横
                new Vector2(1,0),
                new Vector2(1,0),
                // 縦
                new Vector2(0,-1),
                new Vector2(0,-1)
            };

            // With width 4 and a 0.5 tile, the corners sit at x -1.0 and 1.0 and the three top
            // tiles at -0.5, 0 and 0.5, filling the gap exactly. Width 1 leaves no edge tiles.
            int[] num = new int[]
            {
                1,	// 左上
                1,		// 右上
                1,		// 左下
                1,		// 右下
                width-1,		// 横
                width-1,
                height-1, 	// 縦
                height-1
            };

            PosType[] type = new PosType[]
            {
                PosType.leftTop,
                PosType.rightTop,
                PosType.leftBottom,
                PosType.rightBottom,
                PosType.horizon,
                PosType.horizon,
                PosType.vertical,
                PosType.vertical
            };

            // 大本の位置を取って来る
            Vector3 parentPos = transform.position;
            // The four arrays are matched by index, so they must keep the same length and order.
            for( int i = 0; i < type.Length; i++ )
            {
                Vector3 worldPos = parentPos;
                worldPos.x += windowpos[i].x;
                worldPos.y += windowpos[i].y;

                CreateLine( worldPos, num[i], vec[i].x, vec[i].y, type[i] );
            }

            // 当たり判定の追加
            if( isCollider == true )
            {
                AddCollider();
            }
        }

        /**
         * @brief  ウインドウを生成する
         * @param  basePos	表示する基準の座標
         * @param  num	表示する数
         * @param	vecX,vecY	どちらに向かって表示するか
         * @param  posType	左上,右上,左下,右下,縦,横
         */
        void CreateLine( Vector3 basePos, int num, float vecX, float vecY, PosType posType )
        {
            for(int i = 0; i < num ; i++ )
            {
                Vector3 v = basePos;
                // Tile i sits i tiles from basePos along the direction. Corner runs have a single
                // tile at i 0, so their zero direction has no effect.
                v.x += _spriteRenderer.GetWidth() * (i*vecX);
                v.y += _spriteRenderer.GetHeight() * (i*vecY);

                var w = CreateObject( v );
                w.SetFrame( (int)posType );
            }
        }

        private AnimatorFrameControler CreateObject( Vector3 pos )
        {
            AnimatorFrameControler obj = (AnimatorFrameControler)Instantiate( window );
            obj.transform.position = pos;
            obj.transform.parent = this.transform;


            return obj;
        }

        // Use this for initialization
        void Start () 
        {
            _spriteRenderer = window.GetSpriteRenderer();
            SetView( isView );
        }

        // Update is called once per frame
        void Update () 
        {
        }
    }
}
